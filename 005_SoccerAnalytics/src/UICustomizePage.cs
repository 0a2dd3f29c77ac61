using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The customization page: the character being dressed, the selected slot and category tabs, and
/// the item groups whose new items were already seen.
/// </summary>
public class UICustomizePage : MonoBehaviour
{
	/// <summary>
	/// The page to go back to when leaving customization.
	/// </summary>
	public static string prevPage;

	public HashSet<CharacterCustomizationModelSO.EquipmentUIGroups> alreadySeenNewItemsGroups = new HashSet<CharacterCustomizationModelSO.EquipmentUIGroups>();

	private CharacterFilterFlag selectedCharacter = CharacterFilterFlag.Striker;
	private UIEquipmentSlot selectedSlot;
	private UIEquipmentCategory selectedCategory;

	/// <summary>
	/// The wanted role, combined with the gender the player has active.
	/// </summary>
	public void SetupSelection(CharacterFilterFlag wantedCharacter)
	{
		selectedCharacter = wantedCharacter | Manager<soccer.PlayerCustomizationDataManager>.Get().GetActiveGender();
	}

	public CharacterFilterFlag GetSelectedCharacter()
	{
		return selectedCharacter;
	}

	public void OnChangeSlot(UIEquipmentSlot slot)
	{
		if (selectedSlot != null)
		{
			selectedSlot.SetSelected(false);
		}
		selectedSlot = slot;
		selectedSlot.SetSelected(true);
	}

	public void OnChangeCategory(UIEquipmentCategory category)
	{
		if (selectedCategory != null)
		{
			selectedCategory.SetSelected(false);
		}
		selectedCategory = category;
		selectedCategory.SetSelected(true);
	}

	/// <summary>
	/// A new user starts with nothing seen and nothing selected.
	/// </summary>
	public void OnUserChanged()
	{
		alreadySeenNewItemsGroups.Clear();
		selectedSlot = null;
		selectedCategory = null;
		selectedCharacter = CharacterFilterFlag.Striker;
	}
}
