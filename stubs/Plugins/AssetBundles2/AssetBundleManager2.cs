// Stands in for AssetBundles2 (a fork of the engine's asset-bundle sample): AssetBundleManager2; every manifest lists every bundle, and a bundle "downloads" at once, holding blank placeholder assets.
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundles2
{
    public static class AssetBundleManager2
    {
        private class ManifestState
        {
            public bool isInitialized;
            public Dictionary<string, AssetBundle> loadedBundles = new Dictionary<string, AssetBundle>();
            public HashSet<string> cachedBundles = new HashSet<string>();
        }

        private static Dictionary<string, ManifestState> manifests = new Dictionary<string, ManifestState>();

        public static AssetBundleLoadManifestOperation Initialize(string manifestName)
        {
            GetManifest(manifestName).isInitialized = true;
            return new AssetBundleLoadManifestOperation();
        }

        public static bool IsInitialized(string manifestName)
        {
            return GetManifest(manifestName).isInitialized;
        }

        // A null manifest forgets the loaded one, so the manifest must be initialized again.
        public static void SetAssetBundleManifest(string manifestName, Object manifest)
        {
            GetManifest(manifestName).isInitialized = manifest != null;
        }

        public static bool BundleBelongsToManifest(string manifestName, string assetBundleName)
        {
            return IsInitialized(manifestName);
        }

        public static bool IsAssetBundleInCache(string manifestName, string assetBundleName)
        {
            return GetManifest(manifestName).cachedBundles.Contains(assetBundleName);
        }

        public static AssetBundleDownloadOperation PreLoadAssetBundle(string manifestName, string assetBundleName)
        {
            ManifestState manifest = GetManifest(manifestName);
            AssetBundle bundle;
            if (!manifest.loadedBundles.TryGetValue(assetBundleName, out bundle))
            {
                bundle = AssetBundle.LoadFromFile(assetBundleName);
                manifest.loadedBundles[assetBundleName] = bundle;
            }
            manifest.cachedBundles.Add(assetBundleName);
            return new AssetBundleDownloadOperation(bundle);
        }

        public static bool IsAssetBundleLoaded(string manifestName, string assetBundleName)
        {
            return GetManifest(manifestName).loadedBundles.ContainsKey(assetBundleName);
        }

        public static AssetBundle GetLoadedAssetBundle(string manifestName, string assetBundleName, out string error)
        {
            error = string.Empty;
            AssetBundle bundle;
            GetManifest(manifestName).loadedBundles.TryGetValue(assetBundleName, out bundle);
            return bundle;
        }

        public static bool GetAssetBundleError(string manifestName, string assetBundleName, out string error)
        {
            error = string.Empty;
            return false;
        }

        // Downloads finish as soon as they start, so there is never one in flight to abort.
        public static void AbortAssetBundleDownload(string manifestName, string assetBundleName)
        {
        }

        public static void UnloadAssetBundle(string manifestName, string assetBundleName)
        {
            ManifestState manifest = GetManifest(manifestName);
            AssetBundle bundle;
            if (manifest.loadedBundles.TryGetValue(assetBundleName, out bundle))
            {
                bundle.Unload(false);
                manifest.loadedBundles.Remove(assetBundleName);
            }
        }

        private static ManifestState GetManifest(string manifestName)
        {
            ManifestState manifest;
            if (!manifests.TryGetValue(manifestName, out manifest))
            {
                manifest = new ManifestState();
                manifests[manifestName] = manifest;
            }
            return manifest;
        }
    }
}
