/*
 * Keeps a single reachable instance of an asset-bundle downloader for kit bundles and adds its own
 * step when a pack finishes loading. Awake registers the static instance before the base setup
 * runs, OnDestroy clears it, and Get searches the scene when no instance is registered. When a
 * pack finishes loading, every loaded GameObject whose name starts with "data_" has a numeric id
 * parsed from its name, and its first child is handed to OfficialKitsManager. The base
 * finalization runs afterwards.
 */
using UnityEngine;
using AssetBundles2;

public class OfficialKitsDownloadsManager : AssetBundleDownloadsManager
{

	static private OfficialKitsDownloadsManager instance = null;
	private static bool isDestroyed = false;

	public OfficialKitsDownloadsManager()
	{
	}

	void Awake()
	{
		instance = this;
		isDestroyed = false;

		base.Awake();
	}

	protected void OnDestroy()
	{
		instance = null;
		isDestroyed = true;
	}

	public static OfficialKitsDownloadsManager Get()
	{
		if( null == instance )
		{
			instance = GameObject.FindObjectOfType<OfficialKitsDownloadsManager>();
		}
		return instance;
	}

	protected override string GetManifestName()
	{
		// The name is built on the first call only and reused after that, for example the platform
		// name followed by "_kits".
		if( null == _kManifestName )
		{
			_kManifestName = Utility.GetPlatformName() + "_kits";
		}
		return _kManifestName;
	}

	protected override void FinalizeLoading(AssetBundleDownloadsManager.AssetBundlePackState packState)
	{
		if( packState != null && packState.loadingOp != null && packState.loadingOp.allAssets != null )
		{
			for( int i = 0; i < packState.loadingOp.allAssets.Length; ++i )
			{
				GameObject bannerGO = packState.loadingOp.allAssets[ i ] as GameObject;

				if( null != bannerGO && bannerGO.name.StartsWith( "data_" ) )
				{
					// process the go prefab and make sure we set the sprite references where we need them
					string[] parts = bannerGO.name.Split( new char[] { '_' } );

					// the right part
					int kitId;
					// A name like "data_12_home" splits into "data", "12" and "home", which gives
					// kitId 12. A name with a non-numeric second part, or a prefab with no
					// children, is skipped.
					if( parts.Length >= 2 && int.TryParse( parts[ 1 ], out kitId ) && bannerGO.transform.childCount > 0 )
					{
						RectTransform representation = bannerGO.transform.GetChild( 0 ).transform as RectTransform;
						if( null != representation )
						{
							Manager< OfficialKitsManager >.Get().BannerPrefabLoaded( kitId, representation );
						}
					}
				}
			}
		}

		base.FinalizeLoading( packState );
	}
}
