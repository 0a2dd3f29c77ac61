// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoActionDelegate, the game's handler of a promo popup's actions.
using Mit_PromotionSystem.FoundationData;

namespace Mit_PromotionSystem.Components
{
    public abstract class PromoActionDelegate
    {
        internal ActionResult Perform(PromoDefinition.PopupAction action)
        {
            return PerformAction(action);
        }

        internal void NotifyPurchaseFinished(PromoDefinition.PopupAction action, string productId, bool success)
        {
            OnPromoPurchaseFinished(action, productId, success);
        }

        protected abstract ActionResult PerformAction(PromoDefinition.PopupAction action);

        protected abstract void OnPromoPurchaseFinished(PromoDefinition.PopupAction action, string productId, bool success);
    }
}
