/*
 * Holds the plain data for one customization item. CopyFromTemplate fills it from another record
 * while keeping its own identity, and TagToLower returns a lowercase tag that is worked out once
 * and then reused.
 */
using UnityEngine;

public class CharacterCustomizationJsonData
{
	public int id;
	public int typeId;
	public int groupId;
	public string tag;
	/// <summary>
	/// Filled by TagToLower on its first call and never cleared, so changing tag afterwards still
	/// returns the old lowercase text.
	/// </summary>
	string tagToLower;
	public CustomizationItemRarity rarity;
	public string defaultItemIdConfiguration;
	public CharacterFilterFlag availableForCharacters;
	public int characterMask;
	public bool alwaysOnTop;
	public int sortingOrderInUi;
	public float botEquipChanceMultiplier;
	public int minClientVersion;
	public int maxClientVersion;
	public string package;
	public bool foundInBags;
	public bool ownedByDefault;
	public bool unavailableIfOfficialKitEquipped;
	public string officialKitTag;
	public string associationTagsString;

	/// <summary>
	/// Copies every field except id, tag and the cached lowercase tag. The receiving record keeps
	/// its own id and name and takes only the shared settings.
	/// </summary>
	public void CopyFromTemplate(CharacterCustomizationJsonData template)
	{
		typeId = template.typeId;
		groupId = template.groupId;
		rarity = template.rarity;
		defaultItemIdConfiguration = template.defaultItemIdConfiguration;
		availableForCharacters = template.availableForCharacters;
		characterMask = template.characterMask;
		alwaysOnTop = template.alwaysOnTop;
		sortingOrderInUi = template.sortingOrderInUi;
		botEquipChanceMultiplier = template.botEquipChanceMultiplier;
		minClientVersion = template.minClientVersion;
		maxClientVersion = template.maxClientVersion;
		package = template.package;
		foundInBags = template.foundInBags;
		ownedByDefault = template.ownedByDefault;
		unavailableIfOfficialKitEquipped = template.unavailableIfOfficialKitEquipped;
		officialKitTag = template.officialKitTag;
		associationTagsString = template.associationTagsString;
	}
	public string TagToLower()
	{
		// Only a null cache triggers the work. A null tag makes ToLower throw here on that first
		// call.
		if(tagToLower == null)
			tagToLower = tag.ToLower();
		return tagToLower;
	}
}
