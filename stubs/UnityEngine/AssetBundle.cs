// Stand-in for Unity's AssetBundle: a bundle holds the prefabs and data assets the views file lists for it, and blank placeholder assets (engine not available here).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        [NonSerialized] readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
            bundle.AddListedAssets();
            return bundle;
        }

        // The prefabs and data assets the views file lists for this bundle.
        void AddListedAssets()
        {
            foreach (Object asset in SceneLoader.BundleAssets(name))
                assets[asset.name] = asset;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            Object asset;
            if (!assets.TryGetValue(name, out asset))
            {
                if (typeof(T) == typeof(GameObject))
                {
                    GameObject go = GameObject.Create(name, typeof(Transform));
                    go.isAsset = true;
                    asset = go;
                }
                else
                {
                    asset = (Object)Activator.CreateInstance(typeof(T), true);
                    asset.name = name;
                }
                assets[name] = asset;
            }
            return asset as T;
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            // The host's Reset destroys every object: a bundle kept across it builds its assets again. A data
            // asset's objects may have gone with it: its bundle builds them anew at each load.
            foreach (Object asset in new List<Object>(assets.Values))
            {
                if (asset.removed || asset is ScriptableObject)
                {
                    assets.Clear();
                    AddListedAssets();
                    break;
                }
            }
            return new AssetBundleRequest(new List<Object>(assets.Values).ToArray());
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object asset in assets.Values)
                    Engine.DestroyNow(asset);
            assets.Clear();
            removed = true;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        readonly Object[] loaded;

        internal AssetBundleRequest(Object[] assets)
        {
            loaded = assets;
        }

        public Object[] allAssets
        {
            get { return loaded; }
        }
    }
}
