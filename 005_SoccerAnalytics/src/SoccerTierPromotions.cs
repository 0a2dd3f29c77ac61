using System;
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

	public double MLP
	{
		get { throw new NotImplementedException(); }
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
