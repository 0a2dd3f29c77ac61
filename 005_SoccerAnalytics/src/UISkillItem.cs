using System.Collections;
using System.Collections.Generic;
using Soccer;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A skill card: its icon, name, level, the cards owned for it and the price of its next level.
/// </summary>
public class UISkillItem : MonoBehaviour {
	public Image icon;
	public Text tfName;
	public Text tfLevel;
	public Text tfExp;
	public Text tfCost;
	public GameObject wantMoreGO;

	private Skill skill;
	private bool animating;

	/// <summary>
	/// With usePrevExp the card shows the cards owned before the last change, ready for
	/// AnimateExpFromPrevToCurrent.
	/// </summary>
	public void Setup(UISkillsPanel.UISkillItemData data, bool usePrevExp = true)
	{
		StopAllCoroutines();
		animating = false;

		skill = null;
		List<Skill> skills = SkillsManager.Instance.GetAllSkills();
		for (int i = 0; i < skills.Count; i++)
		{
			if (skills[i].Skilltype == data.skillType)
			{
				skill = skills[i];
				break;
			}
		}

		wantMoreGO.SetActive(data.isWantMore);
		if (skill == null)
		{
			return;
		}

		icon.sprite = Manager<UIData>.Get().GetSkillIcon(skill.SkillData.Icon);
		tfName.text = LocalizationManager.Instance.GetLocaleString(skill.SkillData.TitleTag);
		tfLevel.text = skill.Level.ToString();
		tfExp.text = (usePrevExp ? skill.PrevQuantity : skill.Quantity).ToString();
		tfCost.text = skill.UpgradeCost > 0 ? skill.UpgradeCost.ToString() : LocalizationManager.Instance.GetLocaleString("stats_max");
	}

	public void Signal_OnUpgradeRelease()
	{
		if (skill != null && !animating)
		{
			UIRoot.Instance.skillsPanel.GetComponent<UISkillsPanel>().OnUpgrade(skill);
		}
	}

	public bool IsAnimating()
	{
		return animating;
	}

	public void AnimateExpFromPrevToCurrent()
	{
		if (skill == null)
		{
			return;
		}
		StopAllCoroutines();
		StartCoroutine(AddExp(skill.PrevQuantity, skill.Quantity));
	}

	/// <summary>
	/// Counts the cards up one at a time.
	/// </summary>
	IEnumerator AddExp(int from, int to)
	{
		animating = true;
		for (int value = from; value <= to; value++)
		{
			tfExp.text = value.ToString();
			yield return new WaitForSeconds(0.05f);
		}
		tfLevel.text = skill.Level.ToString();
		animating = false;
	}
}
