using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A ball and the player's progress on it. Quantity counts every card received: the first unlocks
/// level 1, and each upgrade uses the cards its level asks for, so the cards toward the next level
/// are the ones left after those.
/// </summary>
public class BallObj
{
    public BallJsonData BallData;
    public int Level;
    public int Quantity;
    public int PrevQuantity;

    public int SkillPower { get; private set; }
    public int SkillAccuracy { get; private set; }
    public int SkillCurve { get; private set; }

    public BallObj(BallJsonData ballData, int level, int quantity)
    {
        BallData = ballData;
        Level = level;
        Quantity = quantity;
        PrevQuantity = quantity;
        updateSkillValues();
    }

    public int ID
    {
        get { return BallData.id; }
    }

    public CostData.CurrencyType CostType
    {
        get { return BallData.UpgradeCurrency == "cash" ? CostData.CurrencyType.HardCurrency : CostData.CurrencyType.SoftCurrency; }
    }

    /// <summary>
    /// The cost of upgrading from the current level; 0 before level 1 and at the max level.
    /// </summary>
    public int UpgradeCost
    {
        get { return Level > 0 && Level < BallData.MaxLevel ? GetLevelValue(BallData.UpgradeCosts, Level) : 0; }
    }

    public int getCurrentLevel()
    {
        return Level;
    }

    public bool IsOwned()
    {
        return Level > 0;
    }

    public bool IsUnLoked()
    {
        return IsOwned() || PlayerData.Instance.userData.level >= BallData.MinTier;
    }

    /// <summary>
    /// Cards toward the next level; negative when the previous quantity is below what the current
    /// level used.
    /// </summary>
    public int getQuantity(bool usePrevQuantity)
    {
        return (usePrevQuantity ? PrevQuantity : Quantity) - GetUsedQuantity(Level);
    }

    /// <summary>
    /// Cards the upgrade from the current level plus levelOffset asks for.
    /// </summary>
    public int getQuantityForTheNextLevel(int levelOffset = 0)
    {
        int level = Level + levelOffset;
        if (level <= 0)
        {
            return 1;
        }
        return GetLevelValue(BallData.UpgradeQuantities, level);
    }

    public bool CanLevelUp()
    {
        return Level > 0 && Level < BallData.MaxLevel && getQuantity(false) >= getQuantityForTheNextLevel(0);
    }

    public void updateSkillValues()
    {
        SkillPower = GetLevelValue(BallData.PowerLevels, Level);
        SkillAccuracy = GetLevelValue(BallData.AccuracyLevels, Level);
        SkillCurve = GetLevelValue(BallData.CurveLevels, Level);
    }

    /// <summary>
    /// The skill values at the level after the current one plus levelOffset.
    /// </summary>
    public int NextUpgradePower(int levelOffset)
    {
        return GetLevelValue(BallData.PowerLevels, Mathf.Min(Level + 1 + levelOffset, BallData.MaxLevel));
    }

    public int NextUpgradeAccuracy(int levelOffset)
    {
        return GetLevelValue(BallData.AccuracyLevels, Mathf.Min(Level + 1 + levelOffset, BallData.MaxLevel));
    }

    public int NextUpgradeCurve(int levelOffset)
    {
        return GetLevelValue(BallData.CurveLevels, Mathf.Min(Level + 1 + levelOffset, BallData.MaxLevel));
    }

    public bool IsBallIconAvailable()
    {
        return CustomizationDownloadsManager.Get().GetIsRequestInRam(BallData.package);
    }

    /// <summary>
    /// Null while the icon's bundle is not in memory; its loading is then requested.
    /// </summary>
    public Sprite GetBallIconForUi()
    {
        if (!IsBallIconAvailable())
        {
            CustomizationDownloadsManager.Get().LoadRequest(new List<string> { BallData.package });
            CustomizationDownloadsManager.Get().SetRequestLoadInRam(BallData.package, true);
            return null;
        }

        UnityEngine.Object[] assets = CustomizationDownloadsManager.Get().GetRequestLoadedAssets(BallData.package);
        for (int i = 0; assets != null && i < assets.Length; i++)
        {
            Sprite sprite = assets[i] as Sprite;
            if (sprite != null && sprite.name == BallData.icon)
            {
                return sprite;
            }
        }
        return null;
    }

    /// <summary>
    /// Cards used to reach a level: the unlocking card and every upgrade below it.
    /// </summary>
    private int GetUsedQuantity(int level)
    {
        if (level <= 0)
        {
            return 0;
        }
        int used = 1;
        for (int i = 1; i < level; i++)
        {
            used += GetLevelValue(BallData.UpgradeQuantities, i);
        }
        return used;
    }

    private static int GetLevelValue(int[] values, int level)
    {
        if (values == null || values.Length == 0 || level <= 0)
        {
            return 0;
        }
        return values[Mathf.Min(level, values.Length) - 1];
    }
}
