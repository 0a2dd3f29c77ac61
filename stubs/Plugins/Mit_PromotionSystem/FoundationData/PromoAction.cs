// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoAction, one of a promo's buttons as the game's UI reads it.
namespace Mit_PromotionSystem.FoundationData
{
    public class PromoAction
    {
        // A "transaction" action buys a product of the game, paid in game currency or in the store.
        public enum ActionType
        {
            SOFT_CURRENCY,
            DISMISS,
            REDIRECT,
            STORE,
            URL
        }

        public PromoAction(int index, ActionType type, string parameter)
        {
            Index = index;
            Type = type;
            Parameter = parameter;
        }

        public int Index { get; private set; }

        public ActionType Type { get; private set; }

        public string Parameter { get; private set; }

        internal static bool TryGetActionType(string popupActionType, out ActionType type)
        {
            switch (popupActionType)
            {
                case "transaction": type = ActionType.SOFT_CURRENCY; return true;
                case "dismiss": type = ActionType.DISMISS; return true;
                case "redirect": type = ActionType.REDIRECT; return true;
                case "store": type = ActionType.STORE; return true;
                case "url": type = ActionType.URL; return true;
            }
            type = ActionType.DISMISS;
            return false;
        }
    }
}
