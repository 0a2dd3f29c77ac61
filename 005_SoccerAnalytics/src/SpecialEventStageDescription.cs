using System.Collections.Generic;

/// <summary>
/// One stage of a special event. Prizes are kept per collected-reward counter: the first entry is
/// paid while the counter is 0, the next one once it has been collected, and so on; a counter past
/// the last entry (or -1) has no prize. Each entry holds rewards by player level range.
/// </summary>
public class SpecialEventStageDescription
{
    public int stageId;
    public int stagePosition;
    public SpecialEventCup cup;
    public List<List<LevelRewards>> prizes = new List<List<LevelRewards>>();
    public List<List<LevelRewards>> vipPrizes = new List<List<LevelRewards>>();

    /// <summary>
    /// Rewards for players whose level is between minLevel and maxLevel, both inclusive.
    /// </summary>
    public class LevelRewards
    {
        public int minLevel;
        public int maxLevel;
        public List<SpecialEventReward> rewards = new List<SpecialEventReward>();
    }

    public bool HasAnyPrize(int counter, int level)
    {
        return GetRewards(counter, level).Count > 0;
    }

    public bool HasAnyVipPrize(int counter, int level)
    {
        return GetVipRewards(counter, level).Count > 0;
    }

    public List<SpecialEventReward> GetRewards(int counter, int level)
    {
        return GetRewardsFrom(prizes, counter, level);
    }

    public List<SpecialEventReward> GetVipRewards(int counter, int level)
    {
        return GetRewardsFrom(vipPrizes, counter, level);
    }

    /// <summary>
    /// Returns the first level range holding level, or an empty list when there is none.
    /// </summary>
    private static List<SpecialEventReward> GetRewardsFrom(List<List<LevelRewards>> source, int counter, int level)
    {
        if (source != null && counter >= 0 && counter < source.Count && source[counter] != null)
        {
            foreach (LevelRewards levelRewards in source[counter])
            {
                if (level >= levelRewards.minLevel && level <= levelRewards.maxLevel)
                {
                    return levelRewards.rewards;
                }
            }
        }

        return new List<SpecialEventReward>();
    }
}
