using UnityEngine;

/// <summary>
/// The free cash popup: the progressive video ad rewards, collected one after the other.
/// </summary>
public class UIFreeCashPopup : MonoBehaviour {
	/// <summary>
	/// Set when the popup was opened from the shop, so a bag won there opens from the shop.
	/// </summary>
	public static bool FromShop = false;

	public void OnShow(bool fromShop)
	{
		FromShop = fromShop;
	}

	public void CollectProgressiveReward()
	{
		throw new System.NotImplementedException();
	}

	public void OnProgressiveRewardCollectAnimationEnded()
	{
		throw new System.NotImplementedException();
	}

	public void ProgressiveRewardFail()
	{
		throw new System.NotImplementedException();
	}
}
