using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The customization page: the character being dressed, the category tabs, the slots of the
/// selected category and the items the player owns for the selected slot, and the item groups
/// whose new items were already seen.
/// </summary>
public class UICustomizePage : MonoBehaviour
{
	/// <summary>
	/// The page to go back to when leaving customization.
	/// </summary>
	public static string prevPage;

	public HashSet<CharacterCustomizationModelSO.EquipmentUIGroups> alreadySeenNewItemsGroups = new HashSet<CharacterCustomizationModelSO.EquipmentUIGroups>();

	public Text tfTitle;
	public Transform categoriesContainer;
	public Transform slotsContainer;
	public Transform itemsContainer;
	public UIEquipmentCategory categoryPrefab;
	public UIEquipmentSlot slotPrefab;
	public UICustomizationItemData itemPrefab;

	private CharacterFilterFlag selectedCharacter = CharacterFilterFlag.Striker;
	private UIEquipmentSlot selectedSlot;
	private UIEquipmentCategory selectedCategory;

	/// <summary>
	/// The role to dress; GetSelectedCharacter gives its character of the active gender.
	/// </summary>
	public void SetupSelection(CharacterFilterFlag wantedCharacter)
	{
		selectedCharacter = wantedCharacter;
	}

	public CharacterFilterFlag GetSelectedCharacter()
	{
		return selectedCharacter & Manager<soccer.PlayerCustomizationDataManager>.Get().GetActiveGender();
	}

	/// <summary>
	/// One tab for each category, the first selected.
	/// </summary>
	private void OnShow(UIPage page)
	{
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("menu_kits");
		Clear(categoriesContainer);
		selectedCategory = null;
		foreach (CharacterCustomizationModelSO.EquipmentUICategories cat in System.Enum.GetValues(typeof(CharacterCustomizationModelSO.EquipmentUICategories)))
		{
			UIEquipmentCategory category = Instantiate(categoryPrefab, categoriesContainer);
			category.name = "Category_" + cat;
			category.gameObject.SetActive(true);
			category.Init(cat);
			if (selectedCategory == null)
			{
				OnChangeCategory(category);
			}
		}
	}

	/// <summary>
	/// Shows the slot buttons of the category, the first selected.
	/// </summary>
	public void OnChangeCategory(UIEquipmentCategory category)
	{
		if (selectedCategory != null)
		{
			selectedCategory.SetSelected(false);
		}
		selectedCategory = category;
		selectedCategory.SetSelected(true);

		Clear(slotsContainer);
		selectedSlot = null;
		foreach (CharacterCustomizationModelSO.EquipmentUIGroups group in System.Enum.GetValues(typeof(CharacterCustomizationModelSO.EquipmentUIGroups)))
		{
			List<CustomizationItemData> items = Manager<CharacterCustomizationManager>.Get().GetFilteredItems(GetSelectedCharacter(), group);
			if (items.Count == 0 || items[0].group.category != category.cat)
			{
				continue;
			}
			UIEquipmentSlot slot = Instantiate(slotPrefab, slotsContainer);
			slot.name = "Slot_" + group;
			slot.gameObject.SetActive(true);
			slot.Setup(group, false, false, 0);
			if (selectedSlot == null)
			{
				OnChangeSlot(slot);
			}
		}
	}

	public void OnChangeSlot(UIEquipmentSlot slot)
	{
		if (selectedSlot != null)
		{
			selectedSlot.SetSelected(false);
		}
		selectedSlot = slot;
		selectedSlot.SetSelected(true);
		SetupItems();
	}

	/// <summary>
	/// The items of the selected slot that the player owns, the one worn marked as equipped.
	/// </summary>
	private void SetupItems()
	{
		Clear(itemsContainer);
		int slotId = Manager<soccer.PlayerCustomizationDataManager>.Get().GetBestFitActiveSlotForCharacter(GetSelectedCharacter());
		List<CustomizationItemData> items = Manager<CharacterCustomizationManager>.Get().GetFilteredItems(GetSelectedCharacter(), selectedSlot.group);
		items.Sort((a, b) => a.sortingOrderInUi != b.sortingOrderInUi ? a.sortingOrderInUi.CompareTo(b.sortingOrderInUi) : a.id.CompareTo(b.id));
		foreach (CustomizationItemData item in items)
		{
			if (!item.ownedByDefault && !PlayerData.Instance.OwnProduct(item.id))
			{
				continue;
			}
			UICustomizationItemData card = Instantiate(itemPrefab, itemsContainer);
			card.name = "Item" + item.id;
			card.gameObject.SetActive(true);
			card.Setup(item, true);
			card.SetEquipped(Manager<soccer.PlayerCustomizationDataManager>.Get().IsEquipped(slotId, item.id));
		}
	}

	/// <summary>
	/// Dresses the selected character's active slot with the item; the outfit goes to the server.
	/// </summary>
	public void OnItemClicked(UICustomizationItemData card)
	{
		if (!UIRoot.IsInputValid)
		{
			return;
		}
		int slotId = Manager<soccer.PlayerCustomizationDataManager>.Get().GetBestFitActiveSlotForCharacter(GetSelectedCharacter());
		if (Manager<soccer.PlayerCustomizationDataManager>.Get().Equip(slotId, card.item.id))
		{
			GameAudioManager.Instance.PlaySound("click", false);
			SetupItems();
		}
	}

	public void Signal_OnBackRelease()
	{
		if (!UIRoot.IsInputValid)
		{
			return;
		}
		GameAudioManager.Instance.PlaySound("click", false);
		UIHubPage.NoEnterAnim = true;
		UIManager.Instance.GoToPage("HubPage");
	}

	private static void Clear(Transform container)
	{
		for (int i = container.childCount - 1; i >= 0; i--)
		{
			container.GetChild(i).gameObject.SetActive(false);
			Destroy(container.GetChild(i).gameObject);
		}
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
