// Stands in for AssetBundles2 (a fork of the engine's asset-bundle sample): AssetBundleDownloadOperation; a bundle downloads at once.
using UnityEngine;

namespace AssetBundles2
{
    public class AssetBundleDownloadOperation
    {
        public AssetBundle assetBundle;
        public string error = string.Empty;
        public float progress = 1f;

        internal AssetBundleDownloadOperation(AssetBundle assetBundle)
        {
            this.assetBundle = assetBundle;
        }

        public bool IsDone()
        {
            return true;
        }
    }
}
