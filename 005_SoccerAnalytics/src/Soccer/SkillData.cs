using System;

namespace Soccer
{
    /// <summary>
    /// Description of a skill: its product id, the product id of its cards, and how it is shown.
    /// </summary>
    [Serializable]
    public class SkillData
    {
        public int ID;
        public int QuantityId;
        public Skill.SkillType Type;
        public string Icon;
        public string TitleTag;
    }
}
