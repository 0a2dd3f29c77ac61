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

        /// <summary>
        /// Set while an upgrade waits for the server's answer.
        /// </summary>
        public bool waitingUpdateData = false;

        private void Awake()
        {
            Instance = this;
            Initialize(skillsData);
        }

        /// <summary>
        /// The skills the configuration describes, all at level 0 until the player's products say
        /// otherwise.
        /// </summary>
        public void Initialize(List<SkillData> data)
        {
            skillsData = data;
            skills.Clear();
            skillsById.Clear();
            skillsByQuantityId.Clear();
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
            int count = 0;
            for (int i = 0; i < skills.Count; i++)
            {
                if (skills[i].CanLevelUp())
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The skill's id comes back as the purchase id, and OnUpgradeSkillResults takes it.
        /// </summary>
        public void SendUpgradeSkill(Skill skill)
        {
            ServerConnection.Instance.PurchaseOtherProduct(string.Empty + skill.SkillData.UpgradePurchaseId, string.Empty + skill.ID);
            waitingUpdateData = true;
        }

        /// <summary>
        /// On success the price of the level left is spent and the level raised; the server's
        /// user_info_update then brings the balance it keeps. A refusal is told to the skills
        /// panel. The interface is refreshed either way.
        /// </summary>
        public void OnUpgradeSkillResults(purchase_other_result data)
        {
            Skill skill = GetSkill(Int32.Parse(data.purchase_id));
            if (data.result == purchase_other_result.result_enum.SUCCESS && skill != null)
            {
                if (skill.CostType == CostData.CurrencyType.SoftCurrency)
                {
                    PlayerData.Instance.SpendSoftCurrency(skill.UpgradeCost);
                }
                else
                {
                    PlayerData.Instance.SpendHardCurrency(skill.UpgradeCost);
                }
                skill.Level++;
            }
            else
            {
                UIRoot.Instance.skillsPanel.SendMessage("OnUpgradeRefused", SendMessageOptions.DontRequireReceiver);
            }
            waitingUpdateData = false;
            UIRoot.Instance.RemoveWaitingPanel();
            UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        }
    }
}
