/*
 * Promotion twin of the Pom downloader: it holds a static instance that Get can look up, and it
 * supplies the "Promotion" system id and a manifest name ending in _promo.
 */
using UnityEngine;

public class PromoDownloadsManager : AllPromotionsDownloadsManager
{
	public const string PROMO_SYSTEM_ID = "Promotion";

	private static PromoDownloadsManager instance = null;

	private void Awake()
	{
		instance = this;
		base.Awake();
	}

	protected void OnDestroy()
	{
		instance = null;
	}

	public static PromoDownloadsManager Get()
	{
		if (null == instance)
		{
			// Covers calls before Awake or after OnDestroy cleared the field; the result is null
			// when no such component exists in the scene.
			instance = FindObjectOfType<PromoDownloadsManager>();
		}
		return instance;
	}

	public override string GetPromoSystemId()
	{
		return PROMO_SYSTEM_ID;
	}

	protected override string GetManifestName()
	{
		if (_kManifestName == null)
		{
			_kManifestName = AssetBundles2.Utility.GetPlatformName() + "_promo";
		}
		return _kManifestName;
	}
}
