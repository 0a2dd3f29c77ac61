/*
 * Collects analytics for one shop visit: where it was opened from, how long it lasted, purchase
 * event IDs, and the deals that were shown. OnShopEnter resets the visit, builds the current deals
 * list and applies random-item replacements, and OnShopExit ends the timing and lets each deal
 * settle its status. Purchase callbacks attach event IDs to matching deals, and deal refreshes
 * move the old deals to ElapsedDealsItems. Data about the shop button is kept apart from the visit
 * data and reset only by ClearShopButtonData or OnEventTriggered, so it can be recorded before
 * OnShopEnter clears the rest.
 */
using System;
using System.Collections.Generic;


namespace SoccerAnalytics.EventsData
{
    public class ShopVisitData
    {
        public enum ButtonPlacement
        {
            FooterBar,
            CurrencyBar,
            FreeCoins,
            Unknown
        }

        public enum ShopButtonStatus
        {
            Normal,
            CollectRewardsBalloon,
            MiniBadgeDeals,
            MiniBadgePromo,
            NewDeal
        }

        /// <summary>
        /// Optional helper set from outside; when it is null, every random-item replacement step is
        /// skipped.
        /// </summary>
        private DealsRandomItemReplacements dealsRandomItemReplacements;

        public string Origin { get; private set; }
        public string SectionEntry { get; private set; }
        public float Duration { get; private set; }
        public float EntryTimeStamp { get; private set; }
        /// <summary>
        /// Each list holds an event ID at most once, because the purchase handlers check Contains
        /// before adding.
        /// </summary>
        public List<UInt64> InAppPurchaseEventIds { get; private set; }
        public List<UInt64> VirtualPurchaseEventIds { get; private set; }
        /// <summary>
        /// Deals replaced during the visit by OnDealsChanged, kept so they can still be reported
        /// after DealsItems is rebuilt.
        /// </summary>
        public List<DealsItem> ElapsedDealsItems { get; private set; }
        public List<DealsItem> DealsItems { get; private set; }
        public ButtonPlacement OpeningButton { get; private set; }
        public ShopButtonStatus ButtonStatus { get; private set; }


        public ShopVisitData()
        {
            Origin = String.Empty;
            SectionEntry = String.Empty;
            Duration = 0;
            EntryTimeStamp = 0;
            InAppPurchaseEventIds = new List<UInt64>();
            VirtualPurchaseEventIds = new List<UInt64>();
            ElapsedDealsItems = new List<DealsItem>();
            DealsItems = new List<DealsItem>();
        }

        /// <summary>
        /// Leaves OpeningButton and ButtonStatus unchanged, so a value set before OnShopEnter
        /// outlives that call.
        /// </summary>
        public void Clear()
        {
            Origin = String.Empty;
            SectionEntry = String.Empty;
            Duration = 0;
            EntryTimeStamp = 0;
            InAppPurchaseEventIds.Clear();
            VirtualPurchaseEventIds.Clear();
            ElapsedDealsItems.Clear();
            DealsItems.Clear();
        }

        public void ClearShopButtonData()
        {
            OpeningButton = ButtonPlacement.Unknown;
            ButtonStatus = ShopButtonStatus.Normal;
        }

        /// <summary>
        /// Resets the visit data and the button data together, unlike OnShopEnter, which resets
        /// only the visit data.
        /// </summary>
        public void OnEventTriggered()
        {
            Clear();
            ClearShopButtonData();
        }

        public void OnShopEnter(string origin, string sectionEntry)
        {
            Clear();
            EntryTimeStamp = PluginsUtils.GetNativeRealtimeSinceStartup();
            Origin = origin;
            SectionEntry = sectionEntry;
            // Puts a new list in place of the one Clear just emptied, so a reference taken before
            // this call still points to the old, empty list.
            DealsItems = DealsItem.CreateDealsList();
            // Runs after the deals are built, so placeholder items already have a replacement ID
            // when the visit begins.
            TryFixRandomDealItemsIds();
        }

        public void OnInAppPurchaseEventId(UInt64 eventId, List<soccer.user_info_update> productUpdates)
        {
            if (!InAppPurchaseEventIds.Contains(eventId))
            {
                InAppPurchaseEventIds.Add(eventId);
            }

            // Runs for every call, even when the event ID is already in the list.
            UpdateDealsOnPurchaseEvent(eventId, productUpdates);
        }

        public void OnVirtualPurchaseEventId(UInt64 eventId, List<soccer.user_info_update> productUpdates)
        {
            if (!VirtualPurchaseEventIds.Contains(eventId))
            {
                VirtualPurchaseEventIds.Add(eventId);
            }

            UpdateDealsOnPurchaseEvent(eventId, productUpdates);
        }

        private void UpdateDealsOnPurchaseEvent(UInt64 eventId, List<soccer.user_info_update> productUpdates)
        {
            foreach (soccer.user_info_update product in productUpdates)
            {
                int productId = product.product_id;

                foreach (DealsItem deal in DealsItems)
                {
                    // A ball-quantity product ID is turned into its ball's ID before the
                    // comparison; if no ball is found, the ID stays as it is.
                    if (PlayerData.ProductIsBallQuantity(productId))
                    {
                        BallObj ball = Manager<BallsManager>.Get().GetBallByQuantityId(productId);
                        if (ball != null)
                        {
                            productId = ball.ID;
                        }
                    }
                    
                    if (deal.SettledId == productId)
                    {
                        deal.OnPurchaseEvent(eventId);
                        // Each product update marks at most one deal: the first one in list order
                        // whose SettledId matches.
                        break;
                    }
                }
            }
        }

		/// <summary>
		/// The order matters here: replacements are first found from the purchase, then written
		/// into the deal IDs, and only after that are the pending products invalidated.
		/// </summary>
		public void TryFixUpDealPurchaseOnSuccess(List<soccer.user_info_update> productUpdates)
		{
            if (dealsRandomItemReplacements == null)
            {
                return;
            }

            dealsRandomItemReplacements.TryDetectReplacementsOnPurchase(productUpdates);
            TryFixRandomDealItemsIds();
			dealsRandomItemReplacements.InvalidatePendingProductsOnPurchaseEnd();
		}

        private void TryFixRandomDealItemsIds()
        {
            if (dealsRandomItemReplacements == null)
            {
                return;
            }

            foreach (DealsItem dealItem in DealsItems)
            {
                int originalDealProductId = dealItem.SettledId;
                bool isRandomItemPlaceholder = PlayerData.ProductIsRandomPlaceholder(originalDealProductId);
                int replacementProductId = dealsRandomItemReplacements.TryGetReplacementForDealItemWithProductId(originalDealProductId);

                // A deal is re-keyed only when its ID is a random placeholder and the helper
                // returns a different ID; if the helper gives back the same ID, the deal is left
                // alone.
                if (isRandomItemPlaceholder && replacementProductId != originalDealProductId)
                {
                    dealItem.ResetPreviousStatusWithNewId(replacementProductId);
                }
            }
        }

        public void OnShopExit()
        {
            // Without an earlier OnShopEnter, EntryTimeStamp is 0 and this gives the full time
            // since startup.
            Duration = PluginsUtils.GetNativeRealtimeSinceStartup() - EntryTimeStamp;
            
            foreach (DealsItem deal in DealsItems)
            {
				deal.UpdateStatusOnShopExit();
			}
        }

        public void SetOpeningButton(ButtonPlacement openingButton)
        {
            // The value falls back to Unknown while the shop scroller page is already active in
            // the hierarchy, so a button is recorded only when the shop was not already open.
            OpeningButton = ButtonPlacement.Unknown;

            if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
            {
                return;
            }

            OpeningButton = openingButton;
        }

        public void SetShopButtonStatus()
        {
            // The checks run in a fixed order: rewards balloon, then new-deal bubble, then
            // exclamation point, then red notification. The first visible one wins, and Normal
            // stays when none is visible.
            ButtonStatus = ShopButtonStatus.Normal;

            if (UIPromoSmallBadgeStateManager.Instance.BadgeRewards.FreeRewardsBalloonIsVisible)
            {
                ButtonStatus = ShopButtonStatus.CollectRewardsBalloon;
            }
            else if (UIPromoSmallBadgeStateManager.Instance.IsBubbleNewDealVisible())
            {
                ButtonStatus = ShopButtonStatus.NewDeal;
            }
            else if (UIPromoSmallBadgeStateManager.Instance.BadgeRewards.ExclamationPointVisible)
            {
                ButtonStatus = ShopButtonStatus.MiniBadgeDeals;
            }
            else if (UIPromoSmallBadgeStateManager.Instance.IsRedNotificationVisible())
            {
                ButtonStatus = ShopButtonStatus.MiniBadgePromo;
            }
        }

        public void OnDealsChanged()
        {
            // The old deals are copied to the elapsed list before the active list is emptied and
            // rebuilt, so the reference objects are kept there.
            ElapsedDealsItems.AddRange(DealsItems);
            DealsItems.Clear();
            DealsItems = DealsItem.CreateDealsList();
        }

        public void RemoveSpecialOffersFromGoliathEvent()
        {
            // Special-offer deals are removed only while at least one promotion is active;
            // otherwise the list is left as it is.
            if (SoccerPromotions.Instance.GetAllActivePromoIds().Count > 0)
            {
                // Loops over a copy so that items can be removed from DealsItems during the loop.
                foreach (DealsItem deal in new List<DealsItem>(DealsItems))
                {
                    if (DealsItem.IsSpecialOfferDealItem(deal))
                    {
                        DealsItems.Remove(deal);
                    }
                }
            }
        }

        public void SetDealsRandomItemsReplacementHelper(DealsRandomItemReplacements dealsRandomItemReplacements)
        {
            this.dealsRandomItemReplacements = dealsRandomItemReplacements;
        }
    }
}
