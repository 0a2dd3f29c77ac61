/*
 * Runtime form of a customization item, linking it to its type, group, model assets and
 * per-character default items. Association tags are hashed lazily with string.GetHashCode.
 * GetScore counts how many of those hashes appear in a caller's list and stores the count for
 * GetLastScore. ConfigureDefaultItems parses the default-item text against a dictionary of all
 * items. The two GetDefaultItem overloads then pick an entry for all characters or for one filter.
 */
using System.Collections.Generic;
using UnityEngine;
using DALTETEC.Core;

public class CustomizationItemData
{
	public int id;
	public CustomizationItemType type;
	public CustomizationItemGroup group;
	public string tag;
	public CustomizationItemRarity rarity;
	public List<DALTETEC.Core.Tuple<CharacterFilterFlag, CustomizationItemData>> defaultItems;
	public CharacterFilterFlag availableForCharacters;
	public bool alwaysOnTop;
	public int sortingOrderInUi;
	public float botEquipChanceMultiplier;
	public int minClientVersion;
	public int maxClientVersion;
	public string package;
	public bool foundInBags;
	public bool ownedByDefault;
	public bool modelInCache;
	public CharacterCustomizationModelSO model;
	public CharacterCustomizationModelExtra1SO extra1;
	public List<string> associationTags;
	List<int> associationTagHashes;
	int tagHashesLastScore = 0;
	public bool unavailableIfOfficialKitEquipped;
	public string officialKitTag;
	/// <summary>
	/// -1 means not computed yet. A tag whose hash is itself -1 is simply rehashed on each call,
	/// with the same result.
	/// </summary>
	int officialKitHash = -1;

	public void BuildAssociationTagsHashesList()
	{
		if(associationTagHashes == null)
			associationTagHashes = new List<int>();
		if(associationTags == null)
			return;
		// Building is skipped once the hash count equals the tag count, so repeated calls from the
		// getters cost only this check.
		if(associationTagHashes.Count == associationTags.Count)
			return;
		for(int i = 0 ; i < associationTags.Count ; i++)
			associationTagHashes.Add(associationTags[i].GetHashCode());
	}
	public int GetOfficialKitHash()
	{
		if(officialKitHash == -1 && !string.IsNullOrEmpty(officialKitTag))
			officialKitHash = officialKitTag.GetHashCode();
		return officialKitHash;
	}
	public int GetScore(List<int> tagHashes)
	{
		BuildAssociationTagsHashesList();
		int score = 0;
		// Each listed tag counts separately, so a tag listed twice adds 2 when present. Contains
		// on tagHashes is a linear search.
		for(int i = 0 ; i < associationTagHashes.Count ; i++)
		{
			if(tagHashes.Contains(associationTagHashes[i]))
				score++;
		}
		return tagHashesLastScore = score;
	}
	public int GetLastScore()
	{
		return tagHashesLastScore;
	}
	public List<int> GetAssociationTagHashes()
	{
		BuildAssociationTagsHashesList();
		return associationTagHashes;
	}
	/// <summary>
	/// Merges this item's hashes into the caller's list, skipping any already there, so a list
	/// without duplicates stays that way.
	/// </summary>
	public void AddTagHashes(ref List<int> tagHashes)
	{
		BuildAssociationTagsHashesList();
		for(int i = 0 ; i < associationTagHashes.Count ; i++)
		{
			if(! tagHashes.Contains(associationTagHashes[i]))
				tagHashes.Add(associationTagHashes[i]);
		}
	}
	public bool HasOfficialKit()
	{
		return !string.IsNullOrEmpty(officialKitTag);
	}
	public bool IsOfOfficialKit(int officialKitHash)
	{
		// Passing -1 matches an item with no official kit tag, because GetOfficialKitHash returns
		// -1 for it.
		return GetOfficialKitHash() == officialKitHash;
	}

	/// <summary>
	/// Accepts either a bare item id, which becomes a default for CharacterFilterFlag.All, or
	/// comma-separated name:id pairs where name is a CharacterFilterFlag member. Pairs that are
	/// malformed, have unknown names or use ids missing from allCustomizationItems are skipped. If
	/// nothing valid remains, defaultItems stays null.
	/// </summary>
	public void ConfigureDefaultItems(string defaultItemsCfg, Dictionary<int, CustomizationItemData> allCustomizationItems)
	{
		defaultItems = null;
		if(string.IsNullOrEmpty(defaultItemsCfg))
			return;
		// this only refers to an item
		int tmpI;
		if(int.TryParse(defaultItemsCfg, out tmpI))
		{
			if(allCustomizationItems.ContainsKey(tmpI))
			{
				defaultItems = new List<Tuple<CharacterFilterFlag, CustomizationItemData>>();
				defaultItems.Add(new Tuple<CharacterFilterFlag, CustomizationItemData>(CharacterFilterFlag.All, allCustomizationItems[tmpI]));
			}
			else
				defaultItems = null;
			return;
		}

		string[] tmpArrOfCfgs = defaultItemsCfg.Split( new char[] {','} );
		for(int i = 0 ; i < tmpArrOfCfgs.Length ; i++)
		{
			string[] tmpArr = tmpArrOfCfgs[i].Split( new char[] {':'} );
			if(tmpArr.Length == 2)
			{
				CharacterFilterFlag characterFilter;
				try
				{
					// Enum.Parse throws on a name it cannot read; the catch turns that into
					// skipping the pair.
					characterFilter = (CharacterFilterFlag)System.Enum.Parse(typeof(CharacterFilterFlag), tmpArr[0]);
				}
				catch
				{
					continue;
				}
				int itemId;
				if(int.TryParse(tmpArr[1], out itemId) && allCustomizationItems.ContainsKey(itemId))
				{
					if(defaultItems == null)
						defaultItems = new List<Tuple<CharacterFilterFlag, CustomizationItemData>>();
					defaultItems.Add(new Tuple<CharacterFilterFlag, CustomizationItemData>(characterFilter, allCustomizationItems[itemId]));
				}
			}
		}
	}

	public CustomizationItemData GetDefaultItem()
	{
		if(defaultItems == null)
			return null;
		// Only an entry whose filter is exactly All qualifies, and the first such entry wins.
		for(int i = 0 ; i < defaultItems.Count ; i++)
		{
			if(defaultItems[i].First == CharacterFilterFlag.All)
				return defaultItems[i].Second;
		}
		return null;
	}
	public CustomizationItemData GetDefaultItem(CharacterFilterFlag characterFilter)
	{
		if(defaultItems == null)
			return null;
		CustomizationItemData item = null;
		// An exact filter match returns at once. Otherwise the first entry sharing any flag is
		// kept as the fallback. Example: with entries (F1|F2 → x) then (F2 → y), asking for F2
		// returns y and asking for F1 returns x.
		for(int i = 0 ; i < defaultItems.Count ; i++)
		{
			if(defaultItems[i].First == characterFilter)
			{
				item = defaultItems[i].Second;
				break;
			}
			else if((defaultItems[i].First & characterFilter) != 0 && item == null)
				item = defaultItems[i].Second;
		}
		return item;
	}

	public override string ToString()
	{
		return id.ToString() + "(" + tag + ")";
	}
}
