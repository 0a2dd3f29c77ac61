using AssetBundles2;

/// <summary>
/// Downloads the customization item packages; the manifest name is the platform name plus
/// "_customization".
/// </summary>
public class CustomizationDownloadsManager : AssetBundleDownloadsManager
{
	private static CustomizationDownloadsManager instance = null;

	private void Awake()
	{
		instance = this;
		base.Awake();
	}

	protected void OnDestroy()
	{
		instance = null;
	}

	public static CustomizationDownloadsManager Get()
	{
		if (null == instance)
		{
			instance = FindObjectOfType<CustomizationDownloadsManager>();
		}
		return instance;
	}

	protected override string GetManifestName()
	{
		if (_kManifestName == null)
		{
			_kManifestName = Utility.GetPlatformName() + "_customization";
		}
		return _kManifestName;
	}
}
