using System;
using System.Collections.Generic;

/// <summary>
/// An achievement and the ids of its levels, in order. Which levels the user completed or may
/// collect comes from the server through AchievementsManager.
/// </summary>
[Serializable]
public class Achievement
{
    public string id;
    public List<int> levelIds = new List<int>();
    // The AchievementFunction it counts (its class name), the entry of the event's data it adds up
    // (each event counts one without it), and the total each level needs, in the order of levelIds.
    public string function;
    public string property;
    public List<int> targets = new List<int>();
    // The reward of each level, in the order of levelIds.
    public List<CostData> rewards = new List<CostData>();

    /// <summary>
    /// Collectable when any level waits to be collected; cheated achievements count only with
    /// includeCheated.
    /// </summary>
    public bool GetIsCollectable(bool includeCheated)
    {
        if (!includeCheated && AchievementsCheatedChecker.IsCheated(this))
        {
            return false;
        }

        if (AchievementsManager.achiLevelsToCollect == null)
        {
            return false;
        }

        foreach (int levelId in levelIds)
        {
            if (AchievementsManager.achiLevelsToCollect.Contains(levelId))
            {
                return true;
            }
        }

        return false;
    }
}
