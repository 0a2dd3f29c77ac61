using System.Collections.Generic;
using Mit_InApps;
using Mit_InApps.Utils;
using Mit_InApps.Validation.Implementations;
using SoccerInApps_Utils;
using soccer;
using UnityEngine;

/// <summary>
/// The game's side of the store. Each session the store is handed the in-app products the game
/// sells; purchases are validated by the game server through the SoccerServerInappValidator on
/// the same GameObject, and the server's product updates are applied when one succeeds.
/// </summary>
public class SoccerInApps : InAppManager
{
    private const string kInAppPurchaseType = "inapp_purchase";

    public string productIdHeader = string.Empty;
    public string luckyShotProductId = "golden_shot_0";
    public string careerEndlessMatchesProductId = string.Empty;
    public string careerEndlessMatchesUnlimitedProductId = string.Empty;

    private List<SoccerInAppsPricesRefreshListener> listeners = new List<SoccerInAppsPricesRefreshListener>();
    private SoccerInAppsUiHelper uiHelper = new SoccerInAppsUiHelper();

    public static new SoccerInApps Instance
    {
        get { return instance as SoccerInApps; }
    }

    public bool UserIsPurchaser { get; private set; }

    public void SetIsPurchaserFlag(bool isPurchaser)
    {
        UserIsPurchaser = isPurchaser;
    }

    public void AddListener(SoccerInAppsPricesRefreshListener listener)
    {
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void RemoveListener(SoccerInAppsPricesRefreshListener listener)
    {
        listeners.Remove(listener);
    }

    /// <summary>
    /// The store gets the products of the configuration and of the current deals again at every
    /// session.
    /// </summary>
    public void OnSessionStateReceived()
    {
        Initialize(productIdHeader, GetStoreProductIds(), GetComponent<SoccerServerInappValidator>());
    }

    public string GetLuckyShotProductId()
    {
        return luckyShotProductId;
    }

    public string GetCareerEndlessMatchesProductId()
    {
        return careerEndlessMatchesProductId;
    }

    public string GetCareerEndlessMatchesUnlimitedProductId()
    {
        return careerEndlessMatchesUnlimitedProductId;
    }

    /// <summary>
    /// The product's position in its shop section; -1 for a product no section sells.
    /// </summary>
    public int GetShopProductIndex(string productId)
    {
        List<ShopSectionData> sections = ConfigurationManager.Instance.GetAllShopSections();
        for (int i = 0; sections != null && i < sections.Count; i++)
        {
            for (int j = 0; j < sections[i].purchases.Count; j++)
            {
                if (sections[i].purchases[j].id == productId)
                {
                    return j;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// The price the product's content would cost without its free percentage, e.g. a 2.00 pack
    /// with 50% free reads "3.00 USD". Empty when the store does not sell the product.
    /// </summary>
    public string GetPreviousPriceText(string productId, int freePercentage)
    {
        double price = GetLocalizedNumericPrice(productId);
        if (price < 0.0)
        {
            return string.Empty;
        }
        double previousPrice = price * (100 + freePercentage) / 100.0;
        return previousPrice.ToString("F2") + " " + GetCurrencyCode(productId);
    }

    public void PurchaseShopDeal(string dealId, string productId)
    {
        SoccerAnalyticsEvents.Instance.OnStartingDealPurchase(dealId);
        PurchaseProduct(productId);
    }

    protected override void OnProductsReceived()
    {
        // A listener may remove itself while refreshing.
        List<SoccerInAppsPricesRefreshListener> toNotify = new List<SoccerInAppsPricesRefreshListener>(listeners);
        for (int i = 0; i < toNotify.Count; i++)
        {
            toNotify[i].RefreshPrices();
        }
    }

    protected override void OnPurchaseStarted(string productId)
    {
        uiHelper.ShowFeedback_Processing();
    }

    /// <summary>
    /// The feedback runs first, so a shop deal adds its bags before the server's final amounts are
    /// set. Special updates carry a delta, the others the final amount.
    /// </summary>
    protected override void OnPurchaseSucceeded(InAppPurchase purchase)
    {
        string headerlessProductId = RemoveProductIdHeader(purchase.productId);
        uiHelper.ShowCustomUiFeedback_Success(headerlessProductId, purchase);

        List<user_info_update> updates = purchase.extraParameters.TryGetParamterValue("validation_product_updates", null) as List<user_info_update>;
        if (updates != null)
        {
            for (int i = 0; i < updates.Count; i++)
            {
                user_info_update update = updates[i];
                int amount = update.type == user_info_update.type_enum.SPECIAL ? update.delta_amount : update.final_amount;
                PlayerData.Instance.UpdateProduct(update.product_id.ToString(), update.type, amount);
            }
        }

        // Golden lucky shots are taken in the lucky shot under way, if there is one.
        if (headerlessProductId == luckyShotProductId)
        {
            PlayerData.Instance.SetPremiumLuckyShotOwned(PlayerData.Instance.GetPremiumLuckyShotOwned() + ConfigurationManager.Instance.GetProductInfo(headerlessProductId).amount);
            if (Manager<LuckyShotManager>.Get().ChallengeOnGoing)
                Manager<LuckyShotManager>.Get().OnLuckyShotPurchaseSuccessful();
        }

        UserIsPurchaser = true;
        SoccerAnalyticsEvents.Instance.OnInAppPurchase(purchase);
        SoccerPromotions.Instance.OnPurchaseFinished(headerlessProductId, true);
        if (IsVipPass(headerlessProductId))
        {
            Manager<SpecialEventsManager>.Get().VipPassBought();
        }
        uiHelper.RefreshShop();
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
    }

    protected override void OnPurchaseFailed(string productId)
    {
        SoccerPromotions.Instance.OnPurchaseFinished(RemoveProductIdHeader(productId), false);
        uiHelper.HideUiFeedback();
        uiHelper.ShowUiFeedback_Failed();
    }

    private static bool IsVipPass(string productId)
    {
        Dictionary<string, VipTournamentHandler.VipPassData> vipPasses = ConfigurationManager.Instance.GetVipPassData();
        if (vipPasses != null)
        {
            foreach (VipTournamentHandler.VipPassData vipPassData in vipPasses.Values)
            {
                if (vipPassData.purchase_id == productId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    private List<string> GetStoreProductIds()
    {
        List<string> productIds = new List<string>();

        List<ShopSectionData> sections = ConfigurationManager.Instance.GetAllShopSections();
        for (int i = 0; sections != null && i < sections.Count; i++)
        {
            for (int j = 0; j < sections[i].purchases.Count; j++)
            {
                if (sections[i].purchases[j].purchaseType == kInAppPurchaseType)
                {
                    AddProductId(productIds, sections[i].purchases[j].id);
                }
            }
        }

        foreach (string productId in ConfigurationManager.Instance.GetInAppProductIds())
        {
            AddProductId(productIds, productId);
        }

        AddProductId(productIds, luckyShotProductId);
        AddProductId(productIds, careerEndlessMatchesProductId);
        AddProductId(productIds, careerEndlessMatchesUnlimitedProductId);

        Dictionary<string, VipTournamentHandler.VipPassData> vipPasses = ConfigurationManager.Instance.GetVipPassData();
        if (vipPasses != null)
        {
            foreach (VipTournamentHandler.VipPassData vipPassData in vipPasses.Values)
            {
                AddProductId(productIds, vipPassData.purchase_id);
            }
        }

        FootballDailyDealsManager dealsManager = FootballDailyDealsManager.GetInstance;
        for (int i = 0; dealsManager != null && i < dealsManager.GetThisDealNumberOfCards(); i++)
        {
            DailyDeals.DailyOffer offer = dealsManager.GetThisDealCard(i);
            if (offer.offerData.IsInappPurchase)
            {
                AddProductId(productIds, offer.offerData.InappPurchaseId);
            }
        }

        return productIds;
    }

    private static void AddProductId(List<string> productIds, string productId)
    {
        if (!string.IsNullOrEmpty(productId) && !productIds.Contains(productId))
        {
            productIds.Add(productId);
        }
    }
}
