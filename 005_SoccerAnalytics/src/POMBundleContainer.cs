using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The "data" prefab of a POM promo's bundle: one content prefab and one card background per
/// promo item, in button order, plus the section's header, final prize and divider colours.
/// </summary>
public class POMBundleContainer : MonoBehaviour
{
	public List<GameObject> itemsCotent;
	public List<Sprite> itemsUIData;
	public GameObject header;
	public GameObject prize;
	public Color divider1Color;
	public Color divider2Color;
}
