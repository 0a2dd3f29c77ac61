using System.Collections.Generic;

/// <summary>
/// An opponent met again is shown with the level seen at the first match, so the player perceives
/// the same opponent as the same level.
/// </summary>
public class LevelPerceptionManager : Manager<LevelPerceptionManager>
{
    private Dictionary<string, int> perceivedLevels = new Dictionary<string, int>();

    public void OnMatchWithPlayer(string playerId, int playerLevel, int ownLevel)
    {
        if (string.IsNullOrEmpty(playerId) || perceivedLevels.ContainsKey(playerId))
            return;

        perceivedLevels.Add(playerId, playerLevel);
    }

    public void RemovePlayer(string playerId)
    {
        if (string.IsNullOrEmpty(playerId))
            return;

        perceivedLevels.Remove(playerId);
    }

    public int GetVisiblePlayerLevel(string playerId, int playerLevel)
    {
        int level;
        if (!string.IsNullOrEmpty(playerId) && perceivedLevels.TryGetValue(playerId, out level))
            return level;

        return playerLevel;
    }
}
