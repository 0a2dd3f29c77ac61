using System;

/// <summary>
/// A ball as the configuration describes it. Per-level arrays are indexed by level - 1: the
/// skills a level gives, and the cards and currency that upgrading from that level takes.
/// </summary>
[Serializable]
public class BallJsonData
{
    public enum BallCategory
    {
        common,
        premium,
        vip,
        legendary
    }

    public int id;
    public int QuantityId;
    public int MinClientVersion;
    public string BallName;
    public string Tag;
    public BallCategory category;
    public int MaxLevel;
    public int MinTier;
    public bool foundInBags;
    public int UpgradePurchaseId;
    public string UpgradeCurrency;
    public int[] UpgradeCosts;
    public int[] UpgradeQuantities;
    public int[] PowerLevels;
    public int[] AccuracyLevels;
    public int[] CurveLevels;
    /// <summary>
    /// The asset bundle that holds the icon, and the icon's sprite name in it.
    /// </summary>
    public string package;
    public string icon;
}
