using Soccer;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The customization panel listing the player's skills, two to a container in the order of the
/// skill types, each with the price of its next level.
/// </summary>
public class UISkillsPanel : MonoBehaviour {
	/// <summary>
	/// What a skill item shows: which skill, and whether it is the "want more" item.
	/// </summary>
	public class UISkillItemData
	{
		public Soccer.Skill.SkillType skillType;
		public bool isWantMore;
	}

	public Text tfTitle;
	public Text tfFeedback;
	public UISkillItemsContainer strikerSkills;
	public UISkillItemsContainer goalkeeperSkills;

	void OnShow()
	{
		// The hub's move to this panel is over.
		UIHubPage.goingToCustomizePanel = false;
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("skills_title");
		tfFeedback.gameObject.SetActive(false);
		UpdateInterface();
	}

	void UpdateInterface()
	{
		UISkillItem[] items = { strikerSkills.skillItem1, strikerSkills.skillItem2, goalkeeperSkills.skillItem1, goalkeeperSkills.skillItem2 };
		for (int i = 0; i < items.Length; i++)
		{
			UISkillItemData data = new UISkillItemData();
			data.skillType = (Skill.SkillType)i;
			items[i].Setup(data, false);
		}
	}

	/// <summary>
	/// An owned skill below its max level goes up when the player can pay its next level; a price
	/// the balance can't pay is refused here, and one the server refuses comes back as
	/// OnUpgradeRefused.
	/// </summary>
	public void OnUpgrade(Skill skill)
	{
		if (SkillsManager.Instance.waitingUpdateData || skill.Level <= 0 || skill.Level >= skill.SkillData.MaxLevel)
			return;

		tfFeedback.gameObject.SetActive(false);
		if (!PlayerData.Instance.CanAfford(skill.CostType, skill.UpgradeCost))
		{
			OnUpgradeRefused();
			return;
		}
		GameAudioManager.Instance.PlaySound("menu_stats_upgrade_pressed", false);
		SkillsManager.Instance.SendUpgradeSkill(skill);

		if (SoccerAnalyticsEvents.Instance != null)
			SoccerAnalyticsEvents.Instance.OnUpgradeStat(skill.ID, skill.CostType == CostData.CurrencyType.HardCurrency, skill.UpgradeCost);
	}

	void OnUpgradeRefused()
	{
		tfFeedback.gameObject.SetActive(true);
		tfFeedback.text = LocalizationManager.Instance.GetLocaleString("feedback_not_enough_money");
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click", false);
		UIRoot.Instance.RemoveSkillsPanel();
		UIRoot.Instance.HubPage.EnableElementsAfterPanel();
	}
}
