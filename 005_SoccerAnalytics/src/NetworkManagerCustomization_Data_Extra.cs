/*
 * Id-based records for item types and groups. Related items and types appear as integers and bot
 * chances as raw strings. A null defaultItemId lets a group have no default.
 */
using UnityEngine;

public class CustomizationItemTypeJsonData
{
	public int id;
	public string typeTag;
	public CustomizationItemTypeComboCriteria comboCriteria;
	public int[] neededItemsIds;
	public int[] excludedItemsIds;
	public int[] excludedTypesIds;
	public int unequipFallback;
	public string botEquipChance;
	public string chanceTempChanges;
	public float botFullRandomChance;
}

public class CustomizationItemGroupJsonData
{
	public int id;
	public string groupTag;
	public string categoryTag;
	public int? defaultItemId;
}
