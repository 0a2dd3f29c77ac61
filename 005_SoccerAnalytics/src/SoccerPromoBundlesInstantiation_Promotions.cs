/*
 * Lets one promotion system, chosen by the id given at construction, build and tear down the UI
 * for its promos. Activation calls that carry a different system id are ignored. For its own
 * promos, activation uses the bundle's data prefab to create badge carousel items and, when the
 * promo has a visible popup, a hidden popup panel. It also records which bundle the promo came
 * from. Deactivation and Reset unload each promo's panel and button through the shared
 * SoccerPromotions instance and drop its record from the promo-to-bundle map.
 */
using Mit_PromotionSystem;
using System.Collections.Generic;
using UnityEngine;

#region SoccerPromoBundlesInstantiation_Promotions
public class SoccerPromoBundlesInstantiation_Promotions : PromoBundlesInstantiation
{
    private string promoSystemId;
    /// <summary>
    /// One entry per active promo, keyed by promo id and holding the bundle id it was last
    /// activated from.
    /// </summary>
    private Dictionary<string, string> instantiatedBundleIdByPromoId;
    /// <summary>
    /// Captured once in the constructor, so the SoccerPromotions singleton must already exist when
    /// this object is built.
    /// </summary>
    private SoccerPromotions soccerPromotions;

    public SoccerPromoBundlesInstantiation_Promotions(string promoSystemId)
    {
        this.promoSystemId = promoSystemId;
        this.instantiatedBundleIdByPromoId = new Dictionary<string, string>();
        this.soccerPromotions = SoccerPromotions.Instance;
    }

    void PromoBundlesInstantiation.Reset()
    {
        // Keys are copied first because UnloadData removes entries, and removing from a Dictionary
        // while enumerating it throws InvalidOperationException.
        List<string> list = new List<string>();

        foreach (KeyValuePair<string, string> kvp in instantiatedBundleIdByPromoId)
        {
            list.Add(kvp.Key);
        }

        foreach (string promoId in list)
        {
            UnloadData(promoId);
        }

        instantiatedBundleIdByPromoId.Clear();
    }

    private List<string> GetInstantiatedPromoIdsForBundle(string bundleId)
    {
        List<string> list = new List<string>();

        foreach (KeyValuePair<string, string> kvp in instantiatedBundleIdByPromoId)
        {
            if (kvp.Value.Equals(bundleId))
            {
                list.Add(kvp.Key);
            }
        }

        return list;
    }

    void PromoBundlesInstantiation.OnPromoDeactivated(string promoSystemId, string promoId)
    {
        // Callbacks are broadcast with the sender's system id; this instance only handles its own.
        if (IsDifferentPromoSystem(promoSystemId))
        {
            return;
        }

        UnloadData(promoId);
    }

    /// <summary>
    /// Safe to call for a promo that was never recorded, since Dictionary.Remove just returns false
    /// for a missing key.
    /// </summary>
    void UnloadData(string promoId)
    {
        soccerPromotions.UnloadPromoPanel(promoId);
        soccerPromotions.UnloadPromoButton(promoId);
        instantiatedBundleIdByPromoId.Remove(promoId);
    }

    void PromoBundlesInstantiation.OnPromoActivated(string promoSystemId, string promoId, string bundleId, GameObject dataPrefab)
    {
        if (IsDifferentPromoSystem(promoSystemId))
        {
            return;
        }

        // Both builders return early on a null prefab, yet the promo is still recorded and the UI
        // refresh still runs below.
        InstantiateBadges(promoSystemId, promoId, dataPrefab);
        InstantiatePromoPanel(promoSystemId, promoId, dataPrefab);

        // Re-activating a promo overwrites its bundle id instead of calling Add, which would throw
        // on a duplicate key.
        if (instantiatedBundleIdByPromoId.ContainsKey(promoId))
        {
            instantiatedBundleIdByPromoId[promoId] = bundleId;
        }
        else
        {
            instantiatedBundleIdByPromoId.Add(promoId, bundleId);
        }

        GameManager.Instance.UpdateUiForMcPromo();
    }

    GameObject GetDataPrefab(string bundleId, object bundleData)
    {
        McPromoBundle promoBundle = bundleData as McPromoBundle;

        if (promoBundle == null || string.IsNullOrEmpty(bundleId))
        {
            return null;
        }

        return promoBundle.LoadedBundle.LoadAsset<GameObject>("data");
    }

    /// <summary>
    /// The prefab's children are handed over as they are, without being cloned; a missing child is
    /// passed as null, so the carousel may get only one of the two badges.
    /// </summary>
    void InstantiateBadges(string promoSystemId, string offerId, GameObject dataPrefab)
    {
        if (dataPrefab == null)
        {
            return;
        }
        Transform bigBadge = dataPrefab.transform.Find("McBadgeBig");
        Transform topBadge = dataPrefab.transform.Find("PromoGfx");

        GameObject bigBadgeGo = null;
        GameObject topBadgeGo = null;

        if (bigBadge != null)
        {
            bigBadgeGo = bigBadge.gameObject;
        }

        if (topBadge != null)
        {
            topBadgeGo = topBadge.gameObject;
        }

        soccerPromotions.CreateCarouselItemForBadge(promoSystemId, offerId, bigBadgeGo, topBadgeGo);
    }

    void InstantiatePromoPanel(string promoSystemId, string offerId, GameObject dataPrefab)
    {
        if (dataPrefab == null)
        {
            return;
        }

        // Promos without a visible popup get no panel at all, and nothing is added to
        // SoccerPromotions.
        if (!soccerPromotions.PromoHasVisibilePopup(promoSystemId, offerId))
        {
            return;
        }

        GameObject popup = null;
        Transform ratioAdapter = UIRoot.Instance.transform.Find("RatioAdapter");
        // A panel named offerId + "Panel" (for example "summerPanel") is reused if it is already
        // under RatioAdapter, so a repeated activation does not clone a second copy.
        Transform popupTransform = ratioAdapter.Find(offerId + "Panel");

        if (popupTransform != null)
        {
            popup = popupTransform.gameObject;
        }
        else
        {
            popup = Object.Instantiate(dataPrefab.transform.Find("McPromoPanel").gameObject);
            popup.transform.SetParent(ratioAdapter, false);
            // Taking promoPanelsRoot's sibling index moves that root one place later, so the new
            // panel sits just before it in draw order.
            popup.transform.SetSiblingIndex(UIRoot.Instance.promoPanelsRoot.GetSiblingIndex());
            popup.name = offerId + "Panel";
        }

        // Left inactive here whether reused or new; this method never shows it.
        popup.SetActive(false);

        var promoPanel = popup.GetComponent<McPromoPanelInterface>();

        Transform prefabTransform = null;
        // The custom graphic is used only if the promo is flagged for it and the prefab has a
        // PromoGfxCustom child; otherwise PromoGfx is the fallback.
        if (soccerPromotions.PromoHasCustomGfxPopup(promoSystemId, offerId))
        {
            prefabTransform = dataPrefab.transform.Find("PromoGfxCustom");
        }

        if (!soccerPromotions.PromoHasCustomGfxPopup(promoSystemId, offerId) || prefabTransform == null)
        {
            prefabTransform = dataPrefab.transform.Find("PromoGfx");
        }
        GameObject prefab = null;
        if (prefabTransform != null)
        {
            prefab = GameObject.Instantiate(prefabTransform.gameObject);
        }

        if (prefab != null)
        {
            // Found by path, so it resolves inside the panel named above, whether it was reused or
            // just created.
            Transform content = ratioAdapter.Find(offerId + "Panel/content");
            UIPromoGfx promoGfx = prefab.GetComponent<UIPromoGfx>();

            // Only a clone carrying UIPromoGfx is attached under content and wired up.
            if (promoGfx != null)
            {
                prefab.transform.SetParent(content, false);
                prefab.name = "root";

                prefab.SetActive(true);

                    // refresh all parts
                    promoPanel.SetPromoGfx(promoGfx);
                promoGfx.SetPromotionId(offerId);
                promoGfx.RefreshContents();

                    // setup buttons
                    promoGfx.SetupCloseButton(content.gameObject.GetComponent<UnityEngine.UI.Button>());
                // Four callbacks, in this order: default, secondary, close, and default with a
                // button index. The first two do the same thing here. Close reports a dismissal to
                // analytics and does not fire the popup action. The indexed one forwards the
                // button index to both the action and the purchase-finished call.
                promoGfx.SetupActions(
                    (string ofID) => // default action.
                        {
                            promoPanel.OnClose();
                            soccerPromotions.OnPromoPopupAction(ofID);
                            soccerPromotions.OnPromoPopupDismissed(ofID);
                            SoccerPromoSoftPurchaseUtil.OnPurchaseFinished(ofID, 0);
                        },
                    (string ofID) => // secondary action.
                        {
                            promoPanel.OnClose();
                            soccerPromotions.OnPromoPopupAction(ofID);
                            soccerPromotions.OnPromoPopupDismissed(ofID);
                            SoccerPromoSoftPurchaseUtil.OnPurchaseFinished(ofID, 0);
                        },
                    (string ofID) => // close action.
                        {
                            promoPanel.OnClose();
                            SoccerAnalyticsEvents.Instance.OnPromoPopupDismissed(promoSystemId, ofID);
                            soccerPromotions.OnPromoPopupDismissed(ofID);
                        },
                    (string ofID, int index) => // default action.
                        {
                            promoPanel.OnClose();
                            soccerPromotions.OnPromoPopupAction(ofID, index);
                            soccerPromotions.OnPromoPopupDismissed(ofID);
                            SoccerPromoSoftPurchaseUtil.OnPurchaseFinished(ofID, index);
                        }
                );
            }
        }
        else
        {
            // Used when the prefab has neither graphic child. The panel's own buttons are wired
            // with callbacks that ignore their offer-id argument and use the captured offerId.
            promoPanel.SetPromoSystemId(promoSystemId);
            promoPanel.SetOfferId(offerId);

            promoPanel.SetActionBtnCallback((ofId, btnIdx) =>
            {
                promoPanel.OnClose();
                soccerPromotions.OnPromoPopupAction(offerId);
            });

            promoPanel.SetExitBtnCallback(ofId =>
            {
                promoPanel.OnClose();
                SoccerAnalyticsEvents.Instance.OnPromoPopupDismissed(promoSystemId, offerId);
                soccerPromotions.OnPromoPopupDismissed(offerId);
            });
        }

        // Runs for both branches, so the panel is registered whether or not custom graphics were
        // attached.
        soccerPromotions.AddPromoPanel(offerId, promoPanel);
    }

    private bool IsDifferentPromoSystem(string systemId)
    {
        // Ordinal, case-sensitive comparison against the id fixed at construction.
        return !promoSystemId.Equals(systemId);
    }
}
#endregion
