/*
 * Keeps a static reference to the Pom downloader for Get, falling back to a scene search, and
 * reports the Pom promo id and a per-platform manifest name.
 */
using UnityEngine;

public class PomDownloadsManager : AllPromotionsDownloadsManager
{
	public const string PROMO_SYSTEM_ID = "Pom";

	private static PomDownloadsManager instance = null;

	private void Awake()
	{
		// instance is set before base.Awake, so any Get call made during the base setup already
		// returns this object.
		instance = this;
		base.Awake();
	}

	protected void OnDestroy()
	{
		instance = null;
	}

	public static PomDownloadsManager Get()
	{
		if (null == instance)
		{
			instance = FindObjectOfType<PomDownloadsManager>();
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
			// Built on the first call only, then reused from _kManifestName.
			_kManifestName = AssetBundles2.Utility.GetPlatformName() + "_pom";
		}
		return _kManifestName;
	}
}
