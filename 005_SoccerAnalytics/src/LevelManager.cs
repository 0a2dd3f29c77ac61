using UnityEngine;

/// <summary>
/// Tracks the shooting distance of each side in the level.
/// </summary>
public class LevelManager : MonoBehaviour
{
    public enum DistanceType
    {
        Near,
        Middle,
        Far
    }

    public static LevelManager Instance = null;

    private DistanceType playerDistance = DistanceType.Near;
    private DistanceType opponentDistance = DistanceType.Near;

    void Awake()
    {
        Instance = this;
    }

    public void ResetPositions()
    {
        playerDistance = DistanceType.Near;
        opponentDistance = DistanceType.Near;
    }

    /// <summary>
    /// The side moves back a distance a step, from the farthest to the nearest again.
    /// </summary>
    public void MoveBack(GameManager.PlayerRole role, int steps)
    {
        DistanceType distance = (DistanceType)(((int)CurrentDistanceType(role) + steps) % 3);
        if (role == GameManager.PlayerRole.Opponent)
            opponentDistance = distance;
        else
            playerDistance = distance;
    }

    public DistanceType CurrentDistanceType(GameManager.PlayerRole role)
    {
        return role == GameManager.PlayerRole.Opponent ? opponentDistance : playerDistance;
    }
}
