namespace Soccer
{
    /// <summary>
    /// One of the player's skills, with the level reached and the cards owned for it.
    /// </summary>
    public class Skill
    {
        public enum SkillType
        {
            power,
            accuracy,
            curve,
            gloves
        }

        public Skill(SkillData skillData)
        {
            SkillData = skillData;
        }

        public SkillData SkillData { get; private set; }

        public int ID
        {
            get { return SkillData.ID; }
        }

        public SkillType Skilltype
        {
            get { return SkillData.Type; }
        }

        public int Level { get; set; }

        public CostData.CurrencyType CostType
        {
            get { return SkillData.UpgradeCurrency == "cash" ? CostData.CurrencyType.HardCurrency : CostData.CurrencyType.SoftCurrency; }
        }

        /// <summary>
        /// The price of the next level; 0 before level 1 and at the max level.
        /// </summary>
        public int UpgradeCost
        {
            get { return Level > 0 && Level < SkillData.MaxLevel && Level <= SkillData.UpgradeCosts.Length ? SkillData.UpgradeCosts[Level - 1] : 0; }
        }

        /// <summary>
        /// An owned skill below its max level whose next level the player can pay.
        /// </summary>
        public bool CanLevelUp()
        {
            return Level > 0 && Level < SkillData.MaxLevel && PlayerData.Instance.CanAfford(CostType, UpgradeCost);
        }

        /// <summary>
        /// Cards owned, and the count before the last change, so the gain can be shown.
        /// </summary>
        public int Quantity { get; set; }
        public int PrevQuantity { get; set; }
    }
}
