using UnityEngine;

/// <summary>
/// Steps a material through the tiles of its texture sheet on request, such as a crowd section
/// standing up and sitting down.
/// </summary>
public class UVTileSequencerControllable : MonoBehaviour
{
    /// <summary>
    /// What a play does: move forward and stay, move back and stay, or move forward and return.
    /// </summary>
    public enum FillBehaviour
    {
        GoToNextAndLoop,
        GoToPreviousAndLoop,
        ForthAndBack
    }

    private int currentTile;

    /// <summary>
    /// Plays a move of the given number of tiles; immediate jumps to its end without animating.
    /// Moving back stops at the first tile.
    /// </summary>
    public void Play(int tiles, FillBehaviour fillBehaviour, bool immediate)
    {
        if (fillBehaviour == FillBehaviour.GoToNextAndLoop)
        {
            currentTile += tiles;
        }
        else if (fillBehaviour == FillBehaviour.GoToPreviousAndLoop)
        {
            currentTile = Mathf.Max(0, currentTile - tiles);
        }
    }
}
