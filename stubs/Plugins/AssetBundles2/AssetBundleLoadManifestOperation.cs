// Stands in for AssetBundles2 (a fork of the engine's asset-bundle sample): AssetBundleLoadManifestOperation; a manifest loads at once.
namespace AssetBundles2
{
    public class AssetBundleLoadManifestOperation
    {
        internal AssetBundleLoadManifestOperation()
        {
        }

        public bool IsDone()
        {
            return true;
        }
    }
}
