using System.Collections.Generic;
using Mit_PromotionSystem.FoundationData;

/// <summary>
/// A promo action bought with game currency is paid at once, so the promotion system is told
/// right after the action ran that the purchase of its product ended well. Store purchases are
/// reported by the billing flow instead.
/// </summary>
public static class SoccerPromoSoftPurchaseUtil
{
	public static void OnPurchaseFinished(string promoId, int actionIndex)
	{
		List<PromoDefinition.PopupAction> actions = SoccerPromotions.Instance.GetOrderedActions(promoId);
		if (actionIndex < 0 || actionIndex >= actions.Count || actions[actionIndex].Type != "transaction")
		{
			return;
		}

		string productId = actions[actionIndex].Parameter;
		ProductData productData = ConfigurationManager.Instance.GetProductInfo(productId);
		if (productData != null && productData.purchaseType == "soft_purchase")
		{
			SoccerPromotions.Instance.OnPurchaseFinished(productId, true);
		}
	}
}
