/*
 * Keeps the latest data prefab for each promo id of one promo system and hands it out through
 * GetPrefab. The promotion system's activation callback fills the cache and its deactivation
 * callback empties it. Callbacks that carry another system id are ignored, and Reset drops every
 * cached prefab.
 */
using Mit_PromotionSystem;
using System.Collections.Generic;
using UnityEngine;

public class SoccerPromoBundlesInstantiation_Pom : PromoBundlesInstantiation
{
    private string promoSystemId;
    private Dictionary<string, GameObject> prefabsByPromoId;

    public SoccerPromoBundlesInstantiation_Pom(string promoSystemId)
    {
        this.promoSystemId = promoSystemId;
        prefabsByPromoId = new Dictionary<string, GameObject>();
    }

    public GameObject GetPrefab(string promoId)
    {
        if (prefabsByPromoId.ContainsKey(promoId))
        {
            return prefabsByPromoId[promoId];
        }
        else
        {
            return null;
        }
    }

    #region implementation of PromoBundlesInstantiation.

    void PromoBundlesInstantiation.Reset()
    {
        prefabsByPromoId.Clear();
    }

    void PromoBundlesInstantiation.OnPromoActivated(string promoSystemId, string promoId, string bundleId, GameObject dataPrefab)
    {
        if (IsDifferentPromoSystem(promoSystemId))
            return;

        // A null prefab leaves any earlier entry for this promo in place rather than clearing it.
        if (dataPrefab == null)
            return;

        // Activating a promo that is already cached replaces its prefab.
        if (prefabsByPromoId.ContainsKey(promoId))
        {
            prefabsByPromoId[promoId] = dataPrefab;
        }
        else
        {
            prefabsByPromoId.Add(promoId, dataPrefab);
        }
    }

    /// <summary>
    /// Returns null when the data isn't a McPromoBundle or the bundle id is null or empty;
    /// otherwise it loads the GameObject asset named "data" from the loaded bundle.
    /// </summary>
    private GameObject GetDataPrefab(string bundleId, object bundleData)
    {
        McPromoBundle bundle = bundleData as McPromoBundle;

        if (bundle == null || string.IsNullOrEmpty(bundleId))
            return null;

        return bundle.LoadedBundle.LoadAsset<GameObject>("data");
    }

    void PromoBundlesInstantiation.OnPromoDeactivated(string promoSystemId, string promoId)
    {
        if (IsDifferentPromoSystem(promoSystemId))
            return;

        if (prefabsByPromoId.ContainsKey(promoId))
        {
            prefabsByPromoId.Remove(promoId);
        }
    }

    #endregion implementation of PromoBundlesInstantiation.

    #region utils.

    private bool IsDifferentPromoSystem(string systemId)
    {
        return promoSystemId.Equals(systemId) == false;
    }

    #endregion utils.
}
