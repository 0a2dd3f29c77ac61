// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoPersistenceDelegate, the game's storage of a promotion system's state and pending purchases.
using System.Collections.Generic;
using Mit_PromotionSystem.FoundationData;

namespace Mit_PromotionSystem.Components
{
    public abstract class PromoPersistenceDelegate
    {
        public abstract void PersistState(string stateStr);

        public abstract string RetrieveSavedState();

        public abstract void PersistAction(PromoDefinition.PopupAction promoAction);

        public abstract List<PromoDefinition.PopupAction> RetrieveActions();

        public abstract void EraseAction(PromoDefinition.PopupAction action);

        protected abstract void ClearAll();
    }
}
