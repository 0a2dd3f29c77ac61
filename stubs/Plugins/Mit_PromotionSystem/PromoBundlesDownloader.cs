// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoBundlesDownloader, the game's downloader of promo bundles, which reports each finished download back.
using System.Collections.Generic;
using UnityEngine;

namespace Mit_PromotionSystem
{
    public abstract class PromoBundlesDownloader
    {
        private Dictionary<string, GameObject> dataPrefabsByKey = new Dictionary<string, GameObject>();

        internal PromoSystemManager promoSystemManager = null;

        public bool IsBundleAvailable(string promoSystemId, string bundleId)
        {
            return dataPrefabsByKey.ContainsKey(GetKey(promoSystemId, bundleId));
        }

        public void OnBundleDownloaded(string promoSystemId, string bundleId, GameObject dataPrefab)
        {
            dataPrefabsByKey[GetKey(promoSystemId, bundleId)] = dataPrefab;
            if (promoSystemManager != null)
            {
                promoSystemManager.OnBundleReady(promoSystemId, bundleId, dataPrefab);
            }
        }

        internal GameObject GetDataPrefab(string promoSystemId, string bundleId)
        {
            GameObject dataPrefab;
            dataPrefabsByKey.TryGetValue(GetKey(promoSystemId, bundleId), out dataPrefab);
            return dataPrefab;
        }

        internal void Download(string promoSystemId, string bundleId)
        {
            if (!IsBundleAvailable(promoSystemId, bundleId))
            {
                TriggerDownload(promoSystemId, bundleId);
            }
        }

        internal void Unload(string promoSystemId, string bundleId)
        {
            dataPrefabsByKey.Remove(GetKey(promoSystemId, bundleId));
            TriggerUnload(promoSystemId, bundleId);
        }

        protected abstract void TriggerDownload(string promoSystemId, string bundleId);

        protected abstract void TriggerUnload(string promoSystemId, string bundleId);

        private static string GetKey(string promoSystemId, string bundleId)
        {
            return promoSystemId + "/" + bundleId;
        }
    }
}
