using System;
using System.Collections.Generic;
using UnityEngine;
using soccer;

namespace Soccer
{
    /// <summary>
    /// The player's skills, in the order of skillsData: power, accuracy, curve and gloves.
    /// </summary>
    [AddComponentMenu("Soccer/SkillsManager")]
    public class SkillsManager : MonoBehaviour
    {
        public static SkillsManager Instance = null;

        [SerializeField]
        private List<SkillData> skillsData = new List<SkillData>();

        private List<Skill> skills = new List<Skill>();
        private Dictionary<int, Skill> skillsById = new Dictionary<int, Skill>();
        private Dictionary<int, Skill> skillsByQuantityId = new Dictionary<int, Skill>();

        /// <summary>
        /// The ball whose stats add to the skills, the equipped one.
        /// </summary>
        private BallObj playerBall;

        private void Awake()
        {
            Instance = this;
            for (int i = 0; i < skillsData.Count; i++)
            {
                Skill skill = new Skill(skillsData[i]);
                skills.Add(skill);
                skillsById.Add(skill.ID, skill);
                skillsByQuantityId.Add(skillsData[i].QuantityId, skill);
            }
        }

        public List<Skill> GetAllSkills()
        {
            return skills;
        }

        /// <summary>
        /// Null when no skill has the id.
        /// </summary>
        public Skill GetSkill(int id)
        {
            Skill skill;
            skillsById.TryGetValue(id, out skill);
            return skill;
        }

        public Skill GetSkillByQuantityId(int quantityId)
        {
            Skill skill;
            skillsByQuantityId.TryGetValue(quantityId, out skill);
            return skill;
        }

        /// <summary>
        /// Keeps the old quantity in PrevQuantity. The first cards of a skill at level 0 unlock it
        /// at level 1.
        /// </summary>
        public void UpdateSkillQuantityByQuantityId(int quantityId, int quantity)
        {
            Skill skill = GetSkillByQuantityId(quantityId);
            if (quantity > 0 && skill.Level == 0)
            {
                skill.Level = 1;
            }
            skill.PrevQuantity = skill.Quantity;
            skill.Quantity = quantity;
        }

        /// <summary>
        /// Clears levels and cards when another user logs in.
        /// </summary>
        public void ResetSkills()
        {
            for (int i = 0; i < skills.Count; i++)
            {
                skills[i].Level = 0;
                skills[i].Quantity = 0;
                skills[i].PrevQuantity = 0;
            }
            playerBall = null;
        }

        public void UpdatePlayerSkill(BallObj ball)
        {
            playerBall = ball;
        }

        public int GetPossibleStatUpgradeCount()
        {
            throw new NotImplementedException();
        }

        public void OnUpgradeSkillResults(purchase_other_result data)
        {
            throw new NotImplementedException();
        }
    }
}
