using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The store replacements of the active promotions, by promo id: item id to the replacing item id.
/// </summary>
public class SoccerStoreChanges : MonoBehaviour
{
    protected static SoccerStoreChanges instance;

    /// <summary>
    /// Empty until RefreshReplacements first runs.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> replacementsByPromoId = new Dictionary<string, Dictionary<string, string>>();

    public static SoccerStoreChanges Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Replaces the whole map, dropping the promotions that are no longer active.
    /// </summary>
    public void RefreshReplacements()
    {
        replacementsByPromoId = SoccerPromotions.Instance.GetActiveStoreReplacementsByPromoId();
    }

    /// <summary>
    /// Keys that do not parse as int are skipped; the break lists each promo id at most once.
    /// </summary>
    public List<string> GetPromoIdsWithStoreChangesForOfficialKits()
    {
        List<string> promoIds = new List<string>();
        foreach (var entry in replacementsByPromoId)
        {
            foreach (var replacement in entry.Value)
            {
                int itemId;
                if (int.TryParse(replacement.Key, out itemId) && PlayerData.ProductIsCustomizationItem(itemId))
                {
                    promoIds.Add(entry.Key);
                    break;
                }
            }
        }
        return promoIds;
    }
}
