/*
 * Turns popup actions from the promotion system into game behaviour for the promo system id given
 * to the constructor. A "transaction" action buys a product according to its configured purchase
 * type, and a "redirect" action opens a game area. "Dismiss", "store" and "url" only close the
 * popup, and any other type fails. After a purchase, a successful result updates the promo's
 * purchase limit, and every result is reported to analytics under the system id.
 */
using System;
using Mit_PromotionSystem;
using Mit_PromotionSystem.FoundationData;
using Mit_PromotionSystem.Components;
using UnityEngine;

public class SoccerPromoActionDelegate : PromoActionDelegate {
    private string promoSystemId;

    public SoccerPromoActionDelegate(string promoSystemId) {
        this.promoSystemId = promoSystemId;
    }

    protected override ActionResult PerformAction(PromoDefinition.PopupAction action) {
        if(action.Type == "transaction") {
            // A transaction with no product id fails before any lookup.
            if(string.IsNullOrEmpty(action.Parameter))
                return ActionResult.Failure;

            return PerformTransactionAction(action);
        } else if(action.Type == "dismiss") {
            return ActionResult.DismissCurrentPopup;
        } else if(action.Type == "redirect") {
            return PerformRedirect(action);
        } else if(action.Type == "store") {
            return ActionResult.DismissCurrentPopup;
        } else if(action.Type == "url") {
            return ActionResult.DismissCurrentPopup;
        } else {
            return ActionResult.Failure;
        }
    }

    protected override void OnPromoPurchaseFinished(PromoDefinition.PopupAction action, string productId, bool success) {
        // Only a successful purchase counts against the limit, but every result is sent to
        // analytics.
        if(success) {
            SoccerPromotions.Instance.UpdatePromoPurchaseLimit(action.PromoId, action.Id);
        }
        SoccerAnalyticsEvents.Instance.OnPromoPurchaseFinished(this.promoSystemId, action.PromoId, productId, success);
    }

    private static ActionResult PerformRedirect(PromoDefinition.PopupAction action) {
        if(string.IsNullOrEmpty(action.Parameter)) {
            return ActionResult.Failure;
        }

        string areaId = action.Parameter;
        string parameter = string.Empty;
        // The parameter has the form "area|value", so "shop|offers" opens the shop scroller with
        // area "offers" shown first. Any area other than "shop" does nothing but still dismisses
        // the popup.
        var parts = action.Parameter.Split('|');

        if(parts.Length > 0) {
            areaId = parts[0];
        }
        if(parts.Length > 1) {
            parameter = parts[1];
        }

        switch(areaId) {
            case "shop":
                if(!string.IsNullOrEmpty(parameter))
                    UIShopScrollerPage.areaToBeShownAtStartup = parameter;
                UIManager.Instance.PushPopup("ShopScrollerPage");
                break;
        }

        return ActionResult.DismissCurrentPopup;
    }

    private ActionResult PerformTransactionAction(PromoDefinition.PopupAction action) {
        // Any exception during lookup or purchase, such as a missing product record, becomes
        // Failure, and so does any purchase type other than the two handled.
        try {
            ProductData productData = ConfigurationManager.Instance.GetProductInfo(action.Parameter);
            string purchaseType = productData.purchaseType;
            if(purchaseType.Equals("soft_purchase")) {
                GameManager.Instance.BuyProductByPurchaseId(action.Parameter, 0, 0f);
                return ActionResult.RefreshScreenAfterPurchase;
            } else if(purchaseType.Equals("inapp_purchase")) {
                SoccerInApps.Instance.PurchaseProduct(action.Parameter);
                return ActionResult.RefreshScreenAfterPurchase;
            }
            return ActionResult.Failure;
        } catch(Exception) {
            return ActionResult.Failure;
        }
    }
}
