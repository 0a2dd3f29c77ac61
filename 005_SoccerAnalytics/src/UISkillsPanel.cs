using UnityEngine;

/// <summary>
/// The customization panel listing the player's skills.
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
}
