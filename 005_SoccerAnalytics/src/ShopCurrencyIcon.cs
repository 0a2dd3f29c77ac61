using UnityEngine;

/// <summary>
/// The icon of a currency pack row in the shop.
/// </summary>
[System.Serializable]
public class ShopCurrencyIcon
{
	public Sprite sprite;
	public Vector2 sizeDelta;
	public bool useMask;
}
