/*
 * Runtime type record with combo criteria, needed and excluded items or types, an unequip
 * fallback, bot chances, and its items.
 */
using System.Collections.Generic;

public class CustomizationItemType
{
	public int id;
	public string typeTag;
	public CustomizationItemTypeComboCriteria comboCriteria;
	public CustomizationItemData[] neededItems;
	public CustomizationItemData[] excludedItems;
	public CustomizationItemType[] excludedTypes;
	public CustomizationItemData unequipFallback;
	public float botEquipChance;
	public Dictionary<int, float> botEquipChanceByLevel;
	public float botFullRandomChance;
	public Dictionary<int, float> chanceTempChanges;
	public List<CustomizationItemData> itemsWithThisType;
}
