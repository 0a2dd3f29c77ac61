using System;

namespace Soccer
{
    /// <summary>
    /// Description of a skill: its product id, the product id of its cards, how it is shown, and
    /// its upgrades: UpgradeCosts is indexed by level - 1, the price of going from that level to
    /// the next, in "coins" or "cash".
    /// </summary>
    [Serializable]
    public class SkillData
    {
        public int ID;
        public int QuantityId;
        public Skill.SkillType Type;
        public string Icon;
        public string TitleTag;
        public int MaxLevel;
        public int UpgradePurchaseId;
        public string UpgradeCurrency;
        public int[] UpgradeCosts;
    }
}
