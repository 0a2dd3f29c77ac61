using UnityEngine;

/// <summary>
/// The opponent of the match in play and the match clock.
/// </summary>
public class TurnManager : MonoBehaviour
{
    public static TurnManager Instance = null;

    private int matchDuration;
    private float matchStartTime;
    private string opponentClientVersion;

    public string OpponentName { get; set; }
    public string RealOpponentId { get; set; }
    public int OpponentLevel { get; set; }
    public int VisibleOpponentLevel { get; set; }
    public Sprite OpponentAvatarSprite { get; set; }

    /// <summary>
    /// This player's id for the server.
    /// </summary>
    public string PlayerId
    {
        get { return PlayerData.Instance.userData.id; }
    }

    /// <summary>
    /// Milliseconds the match lasts, countdown included. Setting it starts the match clock.
    /// </summary>
    public int MatchDuration
    {
        get { return matchDuration; }
        set
        {
            matchDuration = value;
            matchStartTime = Time.time;
        }
    }

    /// <summary>
    /// Seconds left in the match, never below zero. For example, 60000 ms set 20 s ago leave 40.
    /// </summary>
    public float RemainingTime
    {
        get { return Mathf.Max(0f, matchDuration / 1000f - (Time.time - matchStartTime)); }
    }

    void Awake()
    {
        Instance = this;
    }

    public void SetOpponentClientVersion(string version)
    {
        opponentClientVersion = version;
    }

    /// <summary>
    /// Stops the match clock when the match ends.
    /// </summary>
    public void ResetTurn()
    {
        matchDuration = 0;
    }
}
