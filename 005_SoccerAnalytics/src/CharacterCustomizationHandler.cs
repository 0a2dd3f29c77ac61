using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Dresses one character: the character it shows, its equipped item ids and its back lettering.
/// Variants on the same object hear when it is initialized and when its character changes.
/// </summary>
public class CharacterCustomizationHandler : MonoBehaviour
{
	[NonSerialized]
	public bool EnableTempFallbacks = true;

	public event EventHandler OnInitializationFinished;

	private CharacterFilterFlag character = CharacterFilterFlag.None;
	private List<int> equippedItems = new List<int>();
	private List<string> writeInstances = new List<string>();
	private List<CharacterCustomVariant> characterCustomVariants = new List<CharacterCustomVariant>();
	private bool isInitialized = false;

	/// <summary>
	/// Variants register from their Awake, so all of them are known when Start initializes.
	/// </summary>
	private void Start()
	{
		isInitialized = true;
		for (int i = 0; i < characterCustomVariants.Count; i++)
		{
			characterCustomVariants[i].OnInitializationFinished(true);
		}
		if (OnInitializationFinished != null)
		{
			OnInitializationFinished(this, EventArgs.Empty);
		}
	}

	public void AddCharacterCustomVariant(CharacterCustomVariant variant)
	{
		if (!characterCustomVariants.Contains(variant))
		{
			characterCustomVariants.Add(variant);
		}
	}

	public bool IsInitialized()
	{
		return isInitialized;
	}

	public void SetCharacter(CharacterFilterFlag character)
	{
		if (this.character == character)
		{
			return;
		}
		this.character = character;
		for (int i = 0; i < characterCustomVariants.Count; i++)
		{
			characterCustomVariants[i].OnCharacterFilterChanged();
		}
	}

	/// <summary>
	/// The list is copied, so later changes to the caller's list do not reach the handler.
	/// </summary>
	public void SetEquippedItems(List<int> items)
	{
		equippedItems = new List<int>(items);
	}

	public void SetWriteInstances(List<string> writings)
	{
		writeInstances = new List<string>(writings);
	}

	public void SetEquippedItemsAndWriteInstances(List<int> items, List<string> writings)
	{
		SetEquippedItems(items);
		SetWriteInstances(writings);
	}

	/// <summary>
	/// Returns a copy of the equipped item ids.
	/// </summary>
	public List<int> GetEquippedItems()
	{
		return new List<int>(equippedItems);
	}

	/// <summary>
	/// Fails for an unknown item or one not available for the current character. The new item
	/// replaces the equipped items of its own type and of the types its type excludes.
	/// </summary>
	public bool Equip(int itemId)
	{
		CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(itemId);
		if (item == null || (item.availableForCharacters & character) == 0)
		{
			return false;
		}

		for (int i = equippedItems.Count - 1; i >= 0; i--)
		{
			CustomizationItemData equipped = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(equippedItems[i]);
			if (equipped == null)
			{
				continue;
			}
			if (equipped.type == item.type || (item.type.excludedTypes != null && Array.IndexOf(item.type.excludedTypes, equipped.type) >= 0))
			{
				equippedItems.RemoveAt(i);
			}
		}
		equippedItems.Add(itemId);
		return true;
	}

	/// <summary>
	/// With equipFallbacks each type that has an unequip fallback is dressed with it again.
	/// </summary>
	public void UnequipAll(bool equipFallbacks, bool clearWritings)
	{
		List<CustomizationItemData> removedItems = new List<CustomizationItemData>();
		for (int i = 0; i < equippedItems.Count; i++)
		{
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(equippedItems[i]);
			if (item != null)
			{
				removedItems.Add(item);
			}
		}
		equippedItems.Clear();

		if (equipFallbacks)
		{
			for (int i = 0; i < removedItems.Count; i++)
			{
				CustomizationItemData fallback = removedItems[i].type.unequipFallback;
				if (fallback != null && !equippedItems.Contains(fallback.id))
				{
					equippedItems.Add(fallback.id);
				}
			}
		}

		if (clearWritings)
		{
			writeInstances.Clear();
		}
	}

	public bool IsAnyOfficialKitEquipped()
	{
		return GetOfficialKitEquippedItems().Count > 0;
	}

	public List<int> GetOfficialKitEquippedItems()
	{
		List<int> officialKitItems = new List<int>();
		for (int i = 0; i < equippedItems.Count; i++)
		{
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(equippedItems[i]);
			if (item != null && item.HasOfficialKit())
			{
				officialKitItems.Add(item.id);
			}
		}
		return officialKitItems;
	}

	/// <summary>
	/// An item counts as loaded once its model has arrived; unknown ids are skipped.
	/// </summary>
	public bool AreEquippedItemsLoaded()
	{
		for (int i = 0; i < equippedItems.Count; i++)
		{
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(equippedItems[i]);
			if (item != null && item.model == null)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Requests the packages of the default items of every item the character has equipped, so
	/// an unequip shows its fallback at once.
	/// </summary>
	public void PreloadDefaultItems()
	{
		for (int i = 0; i < equippedItems.Count; i++)
		{
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(equippedItems[i]);
			if (item == null)
			{
				continue;
			}
			CustomizationItemData defaultItem = item.GetDefaultItem(character);
			if (defaultItem != null && defaultItem.model == null)
			{
				Manager<CharacterCustomizationManager>.Get().RequestLoadPackage(defaultItem.id);
			}
		}
	}
}
