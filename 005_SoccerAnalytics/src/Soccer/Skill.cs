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

        /// <summary>
        /// Cards owned, and the count before the last change, so the gain can be shown.
        /// </summary>
        public int Quantity { get; set; }
        public int PrevQuantity { get; set; }
    }
}
