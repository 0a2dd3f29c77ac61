using UnityEngine;

/// <summary>
/// The promos tied to the player's tiers, which a POM promo suppresses. It hears of the promotion
/// system's events; no tier promotion is configured, so none of them starts one.
/// </summary>
public class SoccerTierPromotions : MonoBehaviour
{
	protected static SoccerTierPromotions instance;

	public static SoccerTierPromotions Instance
	{
		get { return instance; }
	}

	/// <summary>
	/// The highest league the player has reached: the session states raise the player's stored
	/// league and never lower it.
	/// </summary>
	public double MLP
	{
		get { return PlayerPrefs.GetInt(PlayerData.Instance.userData.id + "_current_league", 0); }
	}

	private void Awake()
	{
		instance = this;
	}

	private void OnDestroy()
	{
		instance = null;
	}

	public void OnPromoSystemInitialized()
	{
	}

	public void OnPromoSystemReset()
	{
	}

	public void OnPromoBundleDownloaded(string bundleId)
	{
	}

	public void OnPromoActivated(string promoId)
	{
	}

	public void OnShopEnter()
	{
	}

	public void OnPomActivation()
	{
	}
}
