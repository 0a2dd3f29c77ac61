using UnityEngine;

/// <summary>
/// The shop popup of the earlier shop. Its static flags carry the bag being bought or opened and
/// where the shop was opened from to the pages that follow.
/// </summary>
public class UIShopPopup : MonoBehaviour {
	public static BagData.BagCategory SelectedBagCategory = BagData.BagCategory.common;
	public static bool buyingObject = false;
	public static bool gotoBags = false;
	public static bool BagDiscountEnabled = false;
	public static bool FromTimedBagPanel = false;
	public static bool backToTimedBagPanel = false;

	public UIRoyaleScroller shopScroller;

	/// <summary>
	/// The shop scrolls to the section that sells the missing currency.
	/// </summary>
	public void OnNotEnoughHardCurrency()
	{
		shopScroller.AnimateTo("Cash", 0.3f);
	}

	public void OnNotEnoughSoftCurrency()
	{
		shopScroller.AnimateTo("Coins", 0.3f);
	}
}
