/*
 * Downloads the stadium asset bundles and, after a pack loads, registers each loaded Texture and
 * Sprite with DynamicImageCacher under its asset name, then hands the pack to the base finalizer.
 * The static instance and the lazy per-platform manifest name work as in the promotion
 * downloaders.
 */
using UnityEngine;

public class TiersAndStadiumsDownloadsManager : AssetBundleDownloadsManager
{
	private static TiersAndStadiumsDownloadsManager instance = null;

	private void Awake()
	{
		instance = this;
		base.Awake();
	}	

	protected void OnDestroy()
	{
		instance = null;
	}

	public static TiersAndStadiumsDownloadsManager Get()
	{
		if (null == instance)
		{
			instance = FindObjectOfType<TiersAndStadiumsDownloadsManager>();
		}
		return instance;
	}

	protected override string GetManifestName()
	{
		if (_kManifestName == null)
		{
			_kManifestName = AssetBundles2.Utility.GetPlatformName() + "_stadiums";
		}
		return _kManifestName;
	}

	protected override void FinalizeLoading(AssetBundleDownloadsManager.AssetBundlePackState packState)
	{
		if (null != packState && null != packState.loadingOp && packState.loadingOp.allAssets != null) {
			DynamicImageCacher divc = Manager<DynamicImageCacher>.Get();
			for(int i = 0; i < packState.loadingOp.allAssets.Length; i++)
			{
				// Each asset is tried as a Texture first and only otherwise as a Sprite; assets of
				// neither type are skipped.
				Texture texture = packState.loadingOp.allAssets[i] as Texture;
				if (texture != null) {
					divc.allTextures.Add(new DynamicImageCacher.TextureIdentifier(texture.name, texture));
				}
				else 
				{
					Sprite sprite = packState.loadingOp.allAssets[i] as Sprite;
					if(sprite != null)
					{
						divc.allSprites.Add(new DynamicImageCacher.SpriteIdentifier(sprite.name, sprite));
					}
				}
			}
		}

		base.FinalizeLoading(packState);
	}
}
