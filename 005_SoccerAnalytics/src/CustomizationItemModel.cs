/*
 * Pairs an item's GameObject with position offsets, each tied to a reference group and item.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomizationItemModel
{
	public GameObject GOReference;
	public List<OffsetDefinition> offsets;

	public class OffsetDefinition
	{
		public CustomizationItemGroup referenceGroup;
		public CustomizationItemData referenceItem;
		public Vector3 offset;
	}
}
