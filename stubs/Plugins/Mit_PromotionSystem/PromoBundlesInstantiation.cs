// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoBundlesInstantiation, the game's builder of an active promo's objects from its bundle.
using UnityEngine;

namespace Mit_PromotionSystem
{
    public interface PromoBundlesInstantiation
    {
        void Reset();

        void OnPromoActivated(string promoSystemId, string promoId, string bundleId, GameObject dataPrefab);

        void OnPromoDeactivated(string promoSystemId, string promoId);
    }
}
