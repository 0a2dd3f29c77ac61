using UnityEngine;

/// <summary>
/// Leaderboard popup with its world, country and friends categories. UserLeagueIdx is the
/// player's league, highlighted in the league info panel.
/// </summary>
public class UILeaderboardPopup : MonoBehaviour
{
    public enum LeaderboardCategories
    {
        World,
        Country,
        Friends
    }

    public static int UserLeagueIdx = -1;
}
