/*
 * Component that stores the offer item data it is given at setup; its update hook does nothing
 * unless overridden.
 */
using DailyDeals;
using UnityEngine;

public class UIDailyDealsItem : MonoBehaviour, IDailyDealsItemInterface
{
    public OfferItemData Itemdata;
    public string Name;

    public virtual void OnSetup(OfferItemData itemData)
    {
        Itemdata = itemData;       
    }

    public virtual void OnUpdate(OfferItemData itemData)
    {
    }
}
