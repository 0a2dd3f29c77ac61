using System;
using System.Collections.Generic;

/// <summary>
/// Holds the customization catalogue: every item by id, the item types and the bot
/// configurations, and builds random outfits and slot selections from them.
/// </summary>
public class CharacterCustomizationManager : Manager<CharacterCustomizationManager>
{
	public enum CustomizationTypes
	{
		BALL = 1
	}

	private Dictionary<int, CustomizationItemData> allCustomizationItems = new Dictionary<int, CustomizationItemData>();
	private List<CustomizationItemType> allCustomizationTypes = new List<CustomizationItemType>();
	private List<CustomizationBotConfiguration> botConfigurations = new List<CustomizationBotConfiguration>();

	private const int MaxWritingLength = 12;

	/// <summary>
	/// Builds the catalogue from the configuration: the item types and the UI groups, then each
	/// item, which joins the type and the group its ids name.
	/// </summary>
	public void Initialize(List<CustomizationItemType> types, List<CustomizationItemGroup> groups, List<CharacterCustomizationJsonData> items, List<CustomizationBotConfiguration> bots)
	{
		allCustomizationItems.Clear();
		allCustomizationTypes = types;
		botConfigurations = bots;
		foreach (CustomizationItemType type in types)
		{
			type.itemsWithThisType = new List<CustomizationItemData>();
		}
		foreach (CustomizationItemGroup group in groups)
		{
			group.itemsInThisGroup = new List<CustomizationItemData>();
		}
		foreach (CharacterCustomizationJsonData json in items)
		{
			CustomizationItemType type = types.Find(t => t.id == json.typeId);
			CustomizationItemGroup group = groups.Find(g => g.id == json.groupId);
			CustomizationItemData item = new CustomizationItemData();
			item.id = json.id;
			item.type = type;
			item.group = group;
			item.tag = json.tag;
			item.rarity = json.rarity;
			item.availableForCharacters = json.availableForCharacters;
			item.alwaysOnTop = json.alwaysOnTop;
			item.sortingOrderInUi = json.sortingOrderInUi;
			item.botEquipChanceMultiplier = json.botEquipChanceMultiplier;
			item.minClientVersion = json.minClientVersion;
			item.maxClientVersion = json.maxClientVersion;
			item.package = json.package;
			item.foundInBags = json.foundInBags;
			item.ownedByDefault = json.ownedByDefault;
			item.unavailableIfOfficialKitEquipped = json.unavailableIfOfficialKitEquipped;
			item.officialKitTag = json.officialKitTag;
			type.itemsWithThisType.Add(item);
			group.itemsInThisGroup.Add(item);
			allCustomizationItems[item.id] = item;
		}
	}

	public CustomizationItemData GetCustomizationItem(int id)
	{
		CustomizationItemData item;
		allCustomizationItems.TryGetValue(id, out item);
		return item;
	}

	/// <summary>
	/// Items of the UI group that share any flag with the given characters.
	/// </summary>
	public List<CustomizationItemData> GetFilteredItems(CharacterFilterFlag characters, CharacterCustomizationModelSO.EquipmentUIGroups group)
	{
		List<CustomizationItemData> items = new List<CustomizationItemData>();
		foreach (CustomizationItemData item in allCustomizationItems.Values)
		{
			if (item.group != null && item.group.group == group && (item.availableForCharacters & characters) != 0)
			{
				items.Add(item);
			}
		}
		return items;
	}

	/// <summary>
	/// The first configuration that can be used for the characters at that level, or null.
	/// </summary>
	public CustomizationBotConfiguration FindBotConfiguration(CharacterFilterFlag characters, int level)
	{
		for (int i = 0; i < botConfigurations.Count; i++)
		{
			if (botConfigurations[i].CanBeUsed(characters, level))
			{
				return botConfigurations[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Asks for the item's package to be downloaded and loaded. Items without a package are
	/// ignored.
	/// </summary>
	public void RequestLoadPackage(int itemId)
	{
		CustomizationItemData item = GetCustomizationItem(itemId);
		if (item == null || string.IsNullOrEmpty(item.package))
		{
			return;
		}
		CustomizationDownloadsManager downloadsManager = CustomizationDownloadsManager.Get();
		downloadsManager.LoadRequest(new List<string> { item.package });
		downloadsManager.SetRequestAsDownloadable(item.package, true);
		downloadsManager.SetRequestLoadInRam(item.package, true);
	}

	/// <summary>
	/// One item per type for the character, as CSV. A player gets items owned by default. A bot
	/// rolls each type against its equip chance for the level, then a rarity from its
	/// configuration, and picks among the items found in bags of that rarity.
	/// </summary>
	public string GenerateRandomEquipmentSetCSV(CharacterFilterFlag character, int level, bool isBot)
	{
		CustomizationBotConfiguration botConfiguration = isBot ? FindBotConfiguration(character, level) : null;
		List<CustomizationItemType> chosenTypes = new List<CustomizationItemType>();
		List<int> equipment = new List<int>();

		for (int i = 0; i < allCustomizationTypes.Count; i++)
		{
			CustomizationItemType type = allCustomizationTypes[i];
			if (botConfiguration != null && !botConfiguration.CanEquipType(type))
			{
				continue;
			}
			if (IsTypeExcluded(type, chosenTypes))
			{
				continue;
			}
			if (isBot && UnityEngine.Random.value > GetBotEquipChance(type, level))
			{
				continue;
			}

			bool onlyDefaults = !isBot || (botConfiguration != null && botConfiguration.useOnlyDefaults);
			List<CustomizationItemData> candidates = new List<CustomizationItemData>();
			for (int j = 0; j < type.itemsWithThisType.Count; j++)
			{
				CustomizationItemData item = type.itemsWithThisType[j];
				if ((item.availableForCharacters & character) != 0 && (onlyDefaults ? item.ownedByDefault : item.foundInBags))
				{
					candidates.Add(item);
				}
			}

			if (botConfiguration != null && !onlyDefaults)
			{
				CustomizationItemRarity rarity = RollRarity(botConfiguration);
				List<CustomizationItemData> ofRarity = candidates.FindAll(item => item.rarity == rarity);
				// With no item of the rolled rarity the bot picks among all its candidates.
				if (ofRarity.Count > 0)
				{
					candidates = ofRarity;
				}
			}

			if (candidates.Count > 0)
			{
				equipment.Add(candidates[UnityEngine.Random.Range(0, candidates.Count)].id);
				chosenTypes.Add(type);
			}
		}
		return string.Join(",", equipment.ConvertAll(id => id.ToString()).ToArray());
	}

	/// <summary>
	/// The slots a bot plays with, as CSV: the player's own when the configuration says so,
	/// otherwise one of the configured sets picked by its percentage. Without a configuration or
	/// sets the player's slots are used.
	/// </summary>
	public string GenerateRandomActiveSlots(CharacterFilterFlag characters, int level)
	{
		CustomizationBotConfiguration botConfiguration = FindBotConfiguration(characters, level);
		if (botConfiguration != null && !botConfiguration.usePlayerActiveSlots && botConfiguration.activeSlotsPercentages != null && botConfiguration.activeSlotsPercentages.Count > 0)
		{
			float total = 0f;
			for (int i = 0; i < botConfiguration.activeSlotsPercentages.Count; i++)
			{
				total += botConfiguration.activeSlotsPercentages[i].percentage;
			}
			float roll = UnityEngine.Random.Range(0f, total);
			for (int i = 0; i < botConfiguration.activeSlotsPercentages.Count; i++)
			{
				roll -= botConfiguration.activeSlotsPercentages[i].percentage;
				if (roll <= 0f)
				{
					return botConfiguration.activeSlotsPercentages[i].value;
				}
			}
			return botConfiguration.activeSlotsPercentages[botConfiguration.activeSlotsPercentages.Count - 1].value;
		}

		List<int> playerSlots = Manager<soccer.PlayerCustomizationDataHolder>.Get().GetActiveSlotsForPlayer();
		return playerSlots == null ? string.Empty : string.Join(",", playerSlots.ConvertAll(id => id.ToString()).ToArray());
	}

	/// <summary>
	/// A bot's back lettering, as CSV: the opponent's name and a shirt number, which it wears as
	/// often as its configuration's randomNumberChance says and leaves empty otherwise.
	/// </summary>
	public string GenerateWritingSet(CharacterFilterFlag character, int level)
	{
		CustomizationBotConfiguration botConfiguration = FindBotConfiguration(character, level);
		List<string> writings = new List<string> { Manager<OtherUserDataStorage>.Get().GetOpponentDisplayName(), string.Empty };
		if (botConfiguration != null && UnityEngine.Random.value < botConfiguration.randomNumberChance)
		{
			writings[1] = UnityEngine.Random.Range(1, 100).ToString();
		}
		FilterStringsForWriting(ref writings);
		return string.Join(",", writings.ToArray());
	}

	/// <summary>
	/// Keeps what a shirt can print: letters, digits and spaces, in capitals, at most
	/// MaxWritingLength characters each.
	/// </summary>
	public void FilterStringsForWriting(ref List<string> writings)
	{
		for (int i = 0; i < writings.Count; i++)
		{
			System.Text.StringBuilder filtered = new System.Text.StringBuilder();
			foreach (char c in (writings[i] != null ? writings[i] : string.Empty).ToUpperInvariant())
			{
				if ((char.IsLetterOrDigit(c) || c == ' ') && filtered.Length < MaxWritingLength)
				{
					filtered.Append(c);
				}
			}
			writings[i] = filtered.ToString().Trim();
		}
	}

	private bool IsTypeExcluded(CustomizationItemType type, List<CustomizationItemType> chosenTypes)
	{
		for (int i = 0; i < chosenTypes.Count; i++)
		{
			if (chosenTypes[i].excludedTypes != null && Array.IndexOf(chosenTypes[i].excludedTypes, type) >= 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The chance of the highest level entry at or below the level, or the type's base chance.
	/// </summary>
	private float GetBotEquipChance(CustomizationItemType type, int level)
	{
		float chance = type.botEquipChance;
		if (type.botEquipChanceByLevel != null)
		{
			int bestLevel = int.MinValue;
			foreach (KeyValuePair<int, float> entry in type.botEquipChanceByLevel)
			{
				if (entry.Key <= level && entry.Key > bestLevel)
				{
					bestLevel = entry.Key;
					chance = entry.Value;
				}
			}
		}
		return chance;
	}

	private CustomizationItemRarity RollRarity(CustomizationBotConfiguration botConfiguration)
	{
		float roll = UnityEngine.Random.Range(0f, 100f);
		if (roll < botConfiguration.GetVipProbability())
		{
			return CustomizationItemRarity.vip;
		}
		if (roll < botConfiguration.GetVipProbability() + botConfiguration.GetPremiumProbability())
		{
			return CustomizationItemRarity.premium;
		}
		return CustomizationItemRarity.common;
	}
}
