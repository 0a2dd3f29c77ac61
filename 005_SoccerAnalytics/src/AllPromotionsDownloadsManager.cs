using UnityEngine;

/// <summary>
/// Downloads the bundles of one promotion system and hands each loaded bundle's "data" prefab to
/// SoccerPromotions under that system's id.
/// </summary>
public abstract class AllPromotionsDownloadsManager : AssetBundleDownloadsManager
{
	public abstract string GetPromoSystemId();

	protected override void FinalizeLoading(AssetBundleDownloadsManager.AssetBundlePackState packState)
	{
		if (packState != null && packState.loadingOp != null && packState.loadingOp.allAssets != null && SoccerPromotions.Instance != null)
		{
			for (int i = 0; i < packState.loadingOp.allAssets.Length; i++)
			{
				GameObject dataPrefab = packState.loadingOp.allAssets[i] as GameObject;
				if (dataPrefab != null && dataPrefab.name == "data")
				{
					SoccerPromotions.Instance.OnPromoBundleDownloaded(GetPromoSystemId(), packState.packageName, dataPrefab);
					break;
				}
			}
		}

		base.FinalizeLoading(packState);
	}
}
