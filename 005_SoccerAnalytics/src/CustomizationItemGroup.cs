/*
 * Runtime group record tying a UI group and category to a default item and the items it holds.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomizationItemGroup // equipment
{
	public int id;
	public string groupTag;
	public CharacterCustomizationModelSO.EquipmentUIGroups group;
	public string categoryTag;
	public CharacterCustomizationModelSO.EquipmentUICategories category;
	public CustomizationItemData defaultItem;
	public List<CustomizationItemData> itemsInThisGroup;
}
