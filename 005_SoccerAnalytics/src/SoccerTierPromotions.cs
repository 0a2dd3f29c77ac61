using System;
using UnityEngine;

/// <summary>
/// The promos tied to the player's tiers, which a POM promo suppresses.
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
		throw new NotImplementedException();
	}

	public void OnPromoSystemReset()
	{
		throw new NotImplementedException();
	}

	public void OnPromoBundleDownloaded(string bundleId)
	{
		throw new NotImplementedException();
	}

	public void OnPromoActivated(string promoId)
	{
		throw new NotImplementedException();
	}

	public void OnShopEnter()
	{
		throw new NotImplementedException();
	}

	public void OnPomActivation()
	{
		throw new NotImplementedException();
	}
}
