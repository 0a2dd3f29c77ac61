using System.Collections.Generic;
using UnityEngine;
using AssetBundles2;
using GameDataSO;

/// <summary>
/// Downloads the special event packages and hands the loaded event, cup and extra data to
/// SpecialEventsManager by package name.
/// </summary>
public class SpecialEventsDownloadsManager : AssetBundleDownloadsManager
{
	private static SpecialEventsDownloadsManager instance = null;

	/// <summary>
	/// The static instance is set before the base setup runs.
	/// </summary>
	private void Awake()
	{
		instance = this;
		base.Awake();
	}

	protected void OnDestroy()
	{
		instance = null;
	}

	/// <summary>
	/// Falls back to a scene search when called before Awake or after OnDestroy; may still return
	/// null if none exists.
	/// </summary>
	public static SpecialEventsDownloadsManager Get()
	{
		if (null == instance)
		{
			instance = FindObjectOfType<SpecialEventsDownloadsManager>();
		}
		return instance;
	}

	/// <summary>
	/// Built once and cached; for a platform name of "Android" it is "Android_specialevents".
	/// </summary>
	protected override string GetManifestName()
	{
		if (_kManifestName == null)
		{
			_kManifestName = Utility.GetPlatformName() + "_specialevents";
		}
		return _kManifestName;
	}

	/// <summary>
	/// Event and extra data are handed over one by one in asset order; assets of other types are
	/// ignored. The base step runs even when nothing loaded.
	/// </summary>
	protected override void FinalizeLoading(AssetBundleDownloadsManager.AssetBundlePackState packState)
	{
		if (null != packState && null != packState.loadingOp && packState.loadingOp.allAssets != null)
		{
			SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
			List<SpecialEventCupSO> cupSOs = new List<SpecialEventCupSO>();

			for (int i = 0; i < packState.loadingOp.allAssets.Length; i++)
			{
				Object asset = packState.loadingOp.allAssets[i];

				if (asset is SpecialEventDataSO)
				{
					specialEventsManager.OnEventRamDataLoaded(packState.packageName, (SpecialEventDataSO)asset);
				}
				else if (asset is SpecialEventCupSO)
				{
					cupSOs.Add((SpecialEventCupSO)asset);
				}
				else if (asset is SpecialEventExtraDataSO)
				{
					specialEventsManager.OnEventExtraDataLoaded(packState.packageName, (SpecialEventExtraDataSO)asset);
				}
			}

			// A package may hold several cup types; they are handed over together.
			if (cupSOs.Count > 0)
			{
				specialEventsManager.OnCupRamDataLoaded(packState.packageName, cupSOs);
			}
		}

		base.FinalizeLoading(packState);
	}
}
