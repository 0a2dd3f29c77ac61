/*
 * Contract for a view that is given one offer item's data at setup and on updates.
 */
using DailyDeals;
using UnityEngine;

public interface IDailyDealsItemInterface 
{
    void OnSetup(OfferItemData itemData);
    void OnUpdate(OfferItemData itemData);

}
