using System.Collections.Generic;

/// <summary>
/// One section of the shop as the configuration describes it: its prefabs, texts and products.
/// </summary>
public class ShopSectionData
{
	public string sectionID;
	public string sectionName;
	public string sectionDescription;
	public string sectionDescriptionIdAbTest;
	public string sectionPrefabName;
	public string itemPrefabName;
	public float spaceBelow;
	public float forceSize;
	public List<ProductData> purchases = new List<ProductData>();
}
