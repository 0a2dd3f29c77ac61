// Stands in for the maker's promotion SDK (Mit_PromotionSystem): ActionResult, what the game made of a promo popup's action.
namespace Mit_PromotionSystem.Components
{
    public enum ActionResult
    {
        Failure,
        DismissCurrentPopup,
        RefreshScreenAfterPurchase
    }
}
