/*
 * Runs one "Pom" promotion at a time on top of the shared promotion system, keeping its promo
 * definitions, the active promo and a pending request for a promo that is not yet active. Setup
 * loads the definitions, and OnPromoActivated takes two kinds of id: a timeframe id opens a
 * request that waits for a bundle download and a shop visit before the promo's start event fires,
 * and the promo's own id makes its definition active. The pending fields are read by
 * OnPromoBundleDownloaded, OnShopEnter and OnPromoDeactivated and are reset together by
 * ClearPendingRequestData. A session counter kept in PlayerPrefs decides when an unlocked promo is
 * shut down, and the shop UI reads item progress and claims the final prize through the active
 * promo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using soccer;
using UnityEngine;
using Mit_PromotionSystem.Components;

public class SoccerPom : MonoBehaviour {
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null before the first Awake and after the
    /// object is destroyed.
    /// </summary>
    protected static SoccerPom instance;

    /// <summary>
    /// Its length is cut from the front of a timeframe id to get the Pom promo id, so "TIMEFRAME_X"
    /// yields "X".
    /// </summary>
    private const string TIMEFRAME_PREFIX = "TIMEFRAME_";
    public const string POM_PROMO_SYSTEM_ID = "Pom";

    private Dictionary<string, Promo> definedPromos;
    private Promo activePromo;
    private string pendingPromoIdRequest = string.Empty;
    private string pendingPromoBundleRequest = string.Empty;
    private bool pendingPromoBundleHasBeenDownloaded = false;
    private const string pprefsKey_sessionsCounterWithClaimedPrize = "ppk_scwcp";
    /// <summary>
    /// Counts Awakes since the last reset, and EvaluatePromoShutDown compares it with
    /// NumMaxSessionsWithClaimedPrize.
    /// </summary>
    private int sessionsCounterWithClaimedPrize;

    private UIPOMSection shopPomSection;

    public static SoccerPom Instance {
        get {
            return instance;
        }
    }

    public static bool IsPomPromo(string promoSystemId) {
        return promoSystemId.Equals(POM_PROMO_SYSTEM_ID, StringComparison.InvariantCultureIgnoreCase);
    }

    public bool ExistsActivePromo {
        get {
            return activePromo != null;
        }
    }

    /// <summary>
    /// Only the bundle id counts here, so a request for an already unlocked promo, which never
    /// stores a bundle id, is not pending.
    /// </summary>
    public bool HasPendingRequest {
        get {
            return !string.IsNullOrEmpty(pendingPromoBundleRequest);
        }
    }

    public bool ShouldShowExtraBadgeForPendingRequest {
        get {
            return this.IsPomEnabled && this.HasPendingRequest && this.pendingPromoBundleHasBeenDownloaded;
        }
    }

    private bool IsPomEnabled {
        get {
            return ConfigurationManager.Instance.PomPromosEnabled();
        }
    }

    /// <summary>
    /// Falls back to 1 when the configuration has no value for the key.
    /// </summary>
    private int NumMaxSessionsWithClaimedPrize {
        get {
            return ConfigurationManager.Instance.GetInt("pomPromoMaxSessionsWithClaimedPrize", 1);
        }
    }

	void Awake () {
        instance = this;

        DontDestroyOnLoad(gameObject);

        definedPromos = new Dictionary<string, Promo>();
        activePromo = null;

        ClearPendingRequestData();

        // Read, incremented and saved at once, so a stored 1 becomes 2 and persists even if the
        // session ends early.
        sessionsCounterWithClaimedPrize = PlayerPrefs.GetInt(pprefsKey_sessionsCounterWithClaimedPrize, 0);
        sessionsCounterWithClaimedPrize++;
        PlayerPrefs.SetInt(pprefsKey_sessionsCounterWithClaimedPrize, sessionsCounterWithClaimedPrize);
        PlayerPrefs.Save();
	}

    void OnDestroy() {
        instance = null;
    }

    public void OnPromoSystemReset() {
        activePromo = null;
        ClearPendingRequestData();
        ResetSessionsCounterWithClaimedPrize();
    }

    private void ShutDownActivePromo() {
        // The promo id is upper-cased into the template, so id "abc" fires "ABC_KILL_EVENT".
        var stopEventName = "$_KILL_EVENT".Replace("$", activePromo.PromoId.ToUpper());
        SoccerPromotions.Instance.TriggerPromotionEvent(stopEventName);
        activePromo = null;
        ClearPendingRequestData();
        ResetSessionsCounterWithClaimedPrize();
    }

    private void ResetSessionsCounterWithClaimedPrize() {
        sessionsCounterWithClaimedPrize = 0;
        PlayerPrefs.SetInt(pprefsKey_sessionsCounterWithClaimedPrize, 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The copy keeps later changes to the caller's dictionary out of the stored definitions.
    /// </summary>
    public void Setup(Dictionary<string, Promo> pomPromos) {
        this.definedPromos.Clear();
        this.definedPromos = new Dictionary<string, Promo>(pomPromos);
    }

    public void OnPromoActivated(string promoSystemId, string promoId) {
        // Calls from other promotion systems, or any call while Pom is disabled in the
        // configuration, are ignored.
        if(!IsPomPromo(promoSystemId) || !IsPomEnabled)
            return;

        if(SoccerPromotions.Instance.PromoExtraData.IsTimeframePromo(promoId)) {
            pendingPromoIdRequest = promoId.Substring(TIMEFRAME_PREFIX.Length);
            // An already unlocked promo skips preloading: if its bundle is present it is marked
            // ready, and the start event fires right away without waiting for the shop.
            if(DefinedPromoHasBeenUnlocked(pendingPromoIdRequest)) {
                if(SoccerPromotions.Instance.IsBundleAvailable(POM_PROMO_SYSTEM_ID, pendingPromoIdRequest)) {
                    HandleBundleReadyForPromo(pendingPromoIdRequest);
                }
                TriggerStartEventOfRequestedPromo();
            } else {
                // The bundle id is stored so that OnPromoBundleDownloaded can match it when the
                // preload finishes.
                pendingPromoBundleRequest = SoccerPromotions.Instance.GetBundleIdForPromo(POM_PROMO_SYSTEM_ID, pendingPromoIdRequest);
                SoccerPromotions.Instance.PreloadPromoBundle(POM_PROMO_SYSTEM_ID, pendingPromoBundleRequest);
            }
        } else if(SoccerPromotions.Instance.PromoExtraData.IsPomPromo(promoId)) {
                // The requested promo is now live, so its request is no longer pending.
                if(promoId.Equals(pendingPromoIdRequest)) {
                    ClearPendingRequestData();
                }
                // An id with no definition leaves activePromo as it was.
                if(definedPromos.ContainsKey(promoId))
                    activePromo = definedPromos[promoId];

                // This may shut the promo down and set activePromo to null, so the check below
                // must come after it.
                EvaluatePromoShutDown();

                if(activePromo != null)
                    TriggerEventsToSuppressOtherPromos();
        }
        UIPromoSmallBadgeStateManager.Instance.RefreshUI(true);
    }

    private bool DefinedPromoHasBeenUnlocked(string promoId) {
        if(this.definedPromos.ContainsKey(promoId)) {
            return definedPromos[promoId].HasBeenUnlocked;
        } else {
            return false;
        }
    }

    /// <summary>
    /// With no active promo, or one that is still locked, the counter restarts at 0. Once the
    /// reward is owned, the promo is shut down when the counter exceeds the maximum. With the
    /// default of 1, a count of 2 shuts it down.
    /// </summary>
    private void EvaluatePromoShutDown() {
        if(activePromo == null) {
            ResetSessionsCounterWithClaimedPrize();
            return;
        }

        if(activePromo.HasBeenUnlocked) {
            if(sessionsCounterWithClaimedPrize > NumMaxSessionsWithClaimedPrize) {
                ShutDownActivePromo();
            }
        } else {
            ResetSessionsCounterWithClaimedPrize();
        }
    }

    public void OnPromoDeactivated(string promoSystemId, string promoId) {
        // Unlike activation, this is not gated on IsPomEnabled, so cleanup still happens when Pom
        // is switched off.
        if(!IsPomPromo(promoSystemId))
            return;

        if(activePromo != null && activePromo.PromoId.Equals(promoId)) {
            activePromo = null;
            if(this.shopPomSection != null)
                this.shopPomSection.OnPromoDeactivated();
        }

        if(promoId.Equals(pendingPromoIdRequest)) {
            ClearPendingRequestData();
        }
    }

    public void OnPromoBundleDownloaded(string bundleId) {
        if(string.IsNullOrEmpty(pendingPromoIdRequest) || !this.IsPomEnabled)
            return;

        // Downloads of other bundles are ignored.
        if(!pendingPromoBundleRequest.Equals(bundleId))
            return;

        // When the start event is allowed, the promo is only marked ready and the start event
        // waits for OnShopEnter. Otherwise the request is dropped and its badge is removed.
        if(SoccerPromotions.Instance.CanTriggerStartEvent(pendingPromoIdRequest)) {
            HandleBundleReadyForPromo(pendingPromoIdRequest);
        } else {
            HandlePromoNotReadyOnDownloadedBundle(pendingPromoIdRequest);
        }
    }

    private void HandlePromoNotReadyOnDownloadedBundle(string promoId) {
        ClearPendingRequestData();
        if(UIPromoSmallBadgeStateManager.Instance != null)
            UIPromoSmallBadgeStateManager.Instance.OnPromoDeactivation(promoId);
    }

    private void HandleBundleReadyForPromo(string promoId) {
        // ShouldShowExtraBadgeForPendingRequest and OnShopEnter both check this flag.
        pendingPromoBundleHasBeenDownloaded = true;
        TriggerEventsToSuppressOtherPromos();
        if(UIPromoSmallBadgeStateManager.Instance != null)
            UIPromoSmallBadgeStateManager.Instance.OnPromoActivation(promoId);
    }

    /// <summary>
    /// Tier promotions are notified first, then every tier promo is killed, then the Pom activation
    /// event is announced.
    /// </summary>
    private static void TriggerEventsToSuppressOtherPromos() {
        SoccerTierPromotions.Instance.OnPomActivation();
        SoccerPromotions.Instance.TriggerPromotionEvent("KILL_ALL_TIER_PROMOS");
        SoccerPromotions.Instance.TriggerPromotionEvent("POM_PROMO_ACTIVATION_EVENT");
    }

    private void ClearPendingRequestData() {
        pendingPromoIdRequest = string.Empty;
        pendingPromoBundleRequest = string.Empty;
        pendingPromoBundleHasBeenDownloaded = false;
    }

    public void OnShopEnter() {
        if(!IsPomEnabled)
            return;

        // The pending data is not cleared here. It is cleared when the promo's own id activates or
        // deactivates, so each shop visit before then fires the start event again.
        if(HasPendingRequest && pendingPromoBundleHasBeenDownloaded) {
            TriggerStartEventOfRequestedPromo();
        }
    }

    public void OnShopExit() {
    }

    private void TriggerStartEventOfRequestedPromo() {
        if(string.IsNullOrEmpty(pendingPromoIdRequest))
            return;

        // Built like the kill event name, so a pending id "abc" fires "ABC_START_EVENT".
        var startEventName = "$_START_EVENT".Replace("$", pendingPromoIdRequest.ToUpper());
        SoccerPromotions.Instance.TriggerPromotionEvent(startEventName);
    }

    private string GetButtonInfo(int buttonIndex) {
        // Produces text such as "0 - INFO - 2 / 5" for button 0 with 2 of 5 items owned.
        return buttonIndex + " - INFO - " + GetNumOwnedItems(buttonIndex) + " / " + GetNumRequiredItems(buttonIndex);
    }

    public string GetPurchaseProductId(int buttonIndex) {
        if(activePromo == null)
            return string.Empty;

        return activePromo.GetPurchaseProductIdForItem(buttonIndex);
    }

    public void TriggerPurchase(int buttonIndex) {
        // A purchase is forwarded only while the item still lacks some of its required items.
        if(activePromo != null && !activePromo.GetPromoItem(buttonIndex).OwnsAllRequired) {
            SoccerPromotions.Instance.OnPromoPopupAction(activePromo.PromoId, buttonIndex);
        }
    }

    public int GetNumAvailablePromoItems() {
        if(activePromo == null)
            return 0;

        return activePromo.GetItemsCount();
    }

    public PromoItem GetPromoItem(int buttonIndex) {
        if(activePromo == null)
            return null;

        return activePromo.GetPromoItem(buttonIndex);
    }

    public int GetNumOwnedItems(int buttonIndex) {
        if(activePromo == null)
            return 0;

        return activePromo.GetNumOwnedItems(buttonIndex);
    }

    public int GetNumRequiredItems(int buttonIndex) {
        if(activePromo == null)
            return 0;

        return activePromo.GetNumRequiredItems(buttonIndex);
    }

    public void OnPurchaseFinished(string productId) {
        if(this.shopPomSection != null) {
            this.shopPomSection.OnPurchaseFinished();
        }
    }

    public void RegisterShopPomSection(UIPOMSection shopPomSection) {
        this.shopPomSection = shopPomSection;
    }

    public void UnregisterShopPomSection() {
        this.shopPomSection = null;
    }

    public bool HasBeenUnlocked() {
        if(activePromo == null)
            return false;

        return activePromo.HasBeenUnlocked;
    }

    public bool IsElegibleForFinalPrize() {
        // Once the reward is owned this returns false, so the prize cannot be claimed a second
        // time.
        if(activePromo == null || activePromo.HasBeenUnlocked)
            return false;

        return activePromo.IsElegibleForFinalPrize;
    }

    public string GetActivePromoId() {
        if(activePromo != null)
            return activePromo.PromoId;
        else
            return null;
    }

    public bool IsPromoActiveAndUnlocked(string promoId) {
        if(string.IsNullOrEmpty(promoId))
            return false;

        if(activePromo == null)
            return false;

        if(promoId.Equals(activePromo.PromoId) && activePromo.HasBeenUnlocked) {
            return true;
        } else {
            return false;
        }
    }

    public int GetActivePromoNumCards() {
        if(activePromo != null)
            return activePromo.NumCardsForPrize;

        return 0;
    }

    public string GetActivePromoBagCategory() {
        if(activePromo != null)
            return activePromo.BagCategory;

        return string.Empty;
    }

    public string GetActivePromoRewardTableName() {
        if(activePromo != null)
            return activePromo.RewardTable;

        return string.Empty;
    }

    public string GetActivePromoRewardPage() {
        if(activePromo != null)
            return activePromo.RewardPage;

        return string.Empty;
    }

    public void ClaimFinalPrize() {
        // Only sends the request. Prize handling happens separately in OnPrizesReceived.
        if(activePromo == null || activePromo.HasBeenUnlocked || !activePromo.IsElegibleForFinalPrize)
            return;

        req req = new req();
        req.type = req.type_enum.POM_REWARD;
        req.pom_id = activePromo.PromoId;
        ServerConnection.Instance.SendRequest(req, false, false);
    }

    public void OnPrizesReceived(List<item_won> list) {
        // By this point the reward item must already be owned, so HasBeenUnlocked is required
        // here, the reverse of ClaimFinalPrize.
        if(activePromo == null || !activePromo.HasBeenUnlocked || !activePromo.IsElegibleForFinalPrize)
            return;

        if(list == null || list.Count <= 0)
            return;

        bool prizeFound = false;
        // One entry matching the reward item id is enough. Other won items are ignored.
        foreach(var itemWon in list) {
            if(activePromo.RewardItemId == itemWon.items_id) {
                prizeFound = true;
                break;
            }
        }

        if(prizeFound) {
            SoccerAnalyticsEvents.Instance.OnPomRewardRedeemed(activePromo.PromoId);
            // A redeemed prize restarts the session count that leads to shutdown.
            ResetSessionsCounterWithClaimedPrize();
        }
    }

    /// <summary>
    /// One purchasable requirement of a promo, identified by its position in the promo's item list.
    /// </summary>
    public class PromoItem {
        private string promoId;
        private int buttonIndex;
        private int itemId;
        private int numRequiredItems;
        private int numOwnedItems;
        private int multiplierValue;

        public PromoItem(string promoId, int buttonIndex, int itemId, int numRequiredItems, int multiplierValue) {
            this.promoId = promoId;
            this.buttonIndex = buttonIndex;
            this.itemId = itemId;
            this.numRequiredItems = numRequiredItems;
            this.multiplierValue = multiplierValue;
        }

        public string ProductId {
            get {
                // Looked up from the promotion system on every access, not stored.
                return SoccerPromotions.Instance.GetTransactionProductIdForPromo(POM_PROMO_SYSTEM_ID, promoId, buttonIndex);
            }
        }

        public int NumRequiredItems {
            get {
                return this.numRequiredItems;
            }
        }

        public int NumOwnedItems {
            get {
                // Read live from PlayerData on each access, giving 0 when the player has no record
                // of the item.
                PlayerData.ProductInfo productInfo = PlayerData.Instance.GetProductInfo(this.itemId);
                if(productInfo == null)
                    return 0;

                return productInfo.quantity;
            }
        }

        public bool OwnsAllRequired {
            get {
                return this.NumOwnedItems >= this.numRequiredItems;
            }
        }

        public int ButtonIdx {
            get {
                return this.buttonIndex;
            }
        }

        public int MultiplierValue {
            get {
                return this.multiplierValue;
            }
        }
    }

    /// <summary>
    /// Holds a promo's reward data and its ordered items. Unlock and eligibility are computed from
    /// PlayerData each time they are read.
    /// </summary>
    public class Promo {
        private string promoId;
        private List<PromoItem> items;
        private int rewardItemId;
        private string bagCategory;
        private int numCardsForPrize;
        private string rewardPage;
        private string rewardTable;

        public Promo(string promoId, int rewardItemId, string bagCategory, int numCards, string rewardPage, string rewardTable) {
            this.items = new List<PromoItem>();
            this.promoId = promoId;
            this.rewardItemId = rewardItemId;
            this.bagCategory = bagCategory;
            this.numCardsForPrize = numCards;
            this.rewardPage = rewardPage;
            this.rewardTable = rewardTable;
        }

        public string PromoId {
            get {
                return this.promoId;
            }
        }

        public int RewardItemId {
            get {
                return this.rewardItemId;
            }
        }

        public bool HasBeenUnlocked {
            get {
                // Unlocked means the player owns the reward item.
                return PlayerData.Instance.OwnProduct(this.rewardItemId);
            }
        }

        public string BagCategory {
            get {
                return this.bagCategory;
            }
        }

        public int NumCardsForPrize {
            get {
                return this.numCardsForPrize;
            }
        }

        public string RewardPage {
            get {
                return this.rewardPage;
            }
        }

        public string RewardTable {
            get {
                return this.rewardTable;
            }
        }

        public bool IsElegibleForFinalPrize {
            get {
                // True only when every item is complete, which makes a promo with no items
                // eligible at once.
                foreach(var item in this.items) {
                    if(!item.OwnsAllRequired)
                        return false;
                }

                return true;
            }
        }

        public void AddItem(int itemId, int numRequiredItems, int multiplierValue) {
            // The index is the count before adding, so items get buttons 0, 1, 2 in the order they
            // are added.
            int itemIndex = items.Count;
            items.Add(new PromoItem(this.promoId, itemIndex, itemId, numRequiredItems, multiplierValue));
        }

        public int GetItemsCount() {
            return items.Count;
        }

        public string GetPurchaseProductIdForItem(int itemIndex) {
            if(!ExistsItem(itemIndex))
                return string.Empty;

            return items[itemIndex].ProductId;
        }

        public int GetNumOwnedItems(int itemIndex) {
            if(!ExistsItem(itemIndex))
                return 0;

            return items[itemIndex].NumOwnedItems;
        }

        public int GetNumRequiredItems(int itemIndex) {
            if(!ExistsItem(itemIndex))
                return 0;

            return items[itemIndex].NumRequiredItems;
        }

        public PromoItem GetPromoItem(int itemIndex) {
            if(!ExistsItem(itemIndex))
                return null;

            return items[itemIndex];
        }

        /// <summary>
        /// An index at or above the count is treated as missing, so the getters return their empty
        /// defaults.
        /// </summary>
        private bool ExistsItem(int itemIndex) {
            return itemIndex < items.Count;
        }
    }
}
