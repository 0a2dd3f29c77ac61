using System.Collections.Generic;
using DailyDeals;
using soccer;
using UnityEngine;

namespace SoccerAnalytics.EventsData
{
	/// <summary>
	/// Provides a repository of deal items for resolving random replacements for any deals that
	/// require updating.
	/// </summary>
	public class DealsRandomItemReplacements : IDealsListener
	{
		/// <summary>
		/// Holds info for resolving any replaced productId due to random replacement
		/// </summary>
		private class DealProductIdInfo
		{
			/// <summary>
			/// Keyed by the placeholder id; replacementProductId stays -1 until a grant is matched
			/// to it.
			/// </summary>
			public int productId;
			public int replacementProductId;
			public bool isRandomItem;

			public DealProductIdInfo(OfferItemData offerItemData)
			{
				productId = offerItemData.productId;
				replacementProductId = -1;
				isRandomItem = PlayerData.ProductIsRandomPlaceholder(offerItemData.productId);
			}

			public bool RequiresReplacement
			{
				// True for a random placeholder that has not yet been matched to a granted
				// product.
				get { return isRandomItem && replacementProductId < 0; }
			}

			public int SettledProductId
			{
				get { return isRandomItem && replacementProductId > 0 ? replacementProductId : productId; }
			}

			public void SetReplacementProductId(int id)
			{
				replacementProductId = id;
			}
		}

		/// <summary>
		/// Deal purchase in progress snapshot of products hence most recent ids prior to a new
		/// purchase
		/// </summary>
		private Dictionary<int, DealProductIdInfo> productIdsOfPurchaseInProgress;
		private Dictionary<int, DealProductIdInfo> currentProductIds = new Dictionary<int, DealProductIdInfo>();
		private List<int> dealInProgressRandomProducts = new List<int>();
		private List<int> dealInProgressNonRandomProducts = new List<int>();

		/// <summary>
		/// Attempt to find replaced productId -> replacement id
		/// </summary>
		/// <param name="productId"></param>
		/// <returns></returns>
		public int TryGetReplacementForDealItemWithProductId(int productId)
		{
			// While a purchase is in progress only its snapshot is consulted; ids missing from it
			// are returned unchanged even if currentProductIds knows them.
			if (productIdsOfPurchaseInProgress != null && productIdsOfPurchaseInProgress.ContainsKey(productId))
				return productIdsOfPurchaseInProgress[productId].SettledProductId;

			if (productIdsOfPurchaseInProgress == null && currentProductIds != null && currentProductIds.ContainsKey(productId))
				return currentProductIds[productId].SettledProductId;

			// otherwise the provided product id is the settled one
			return productId;
		}

		/// <summary>
		/// IDealsListener
		/// Create a repos of all current product ids reflecting any replacement changes to aid
		/// in determining any replacements after a purchase.
		/// </summary>
		void IDealsListener.OnDealsChanged()
		{
			// Rebuilt from scratch, so replacements resolved before a deals refresh are dropped
			// unless the snapshot still references the old dictionary.
			currentProductIds = new Dictionary<int, DealProductIdInfo>();

			FootballDailyDealsManager manager = FootballDailyDealsManager.GetInstance;
			if (manager == null)
				return;

			List<DailyDeals.DailyOffer> dealsData = manager.GetSpecialOffers();
			if (dealsData == null)
				return;

			foreach (DailyDeals.DailyOffer deal in dealsData)
			{
				if (deal == null)
					continue;

				foreach (OfferItemData offer in deal.offerData.items)
				{
					if (offer == null)
						continue;

					// The same product id may appear in two offers or twice in one offer; a
					// single entry is kept for it.
					currentProductIds[offer.productId] = new DealProductIdInfo(offer);
				}
			}
		}
		
		/// <summary>
		/// Startup of a deal purchase, so cache current product ids snapshot as pending product ids for
		/// resolving any replaced id due to random substitution.
		/// </summary>
		/// <param name="dealId"></param>
		public void OnStartingDealPurchase(string dealId)
		{
			// Keeps a reference to the current dictionary; OnDealsChanged swaps in a new one,
			// leaving this snapshot intact.
			productIdsOfPurchaseInProgress = currentProductIds;
			DailyOffer deal = DailyDealsManager.Instance.GetCurrentOfferById(dealId);
			dealInProgressRandomProducts.Clear();
			dealInProgressNonRandomProducts.Clear();
			if (deal != null)
			{
				foreach (OfferItemData offer in deal.offerData.items)
				{
					if (PlayerData.ProductIsRandomPlaceholder(offer.productId))
					{
						dealInProgressRandomProducts.Add(offer.productId);
					}
					else
					{
						dealInProgressNonRandomProducts.Add(offer.productId);
					}
				}
			}
		}
		
		/// <summary>
		/// Called after a deal refresh, as the pending products will be invalidated by any changes
		/// </summary>
		public void InvalidatePendingProductsOnPurchaseEnd()
		{
			productIdsOfPurchaseInProgress = null;
			// The non-random list is left as is and is cleared on the next OnStartingDealPurchase.
			dealInProgressRandomProducts.Clear();
		}

		/// <summary>
		/// Called at the end of a deal purchase to analyze any deals for possible replacement product
		/// ids, required for a valid replenishment.
		/// </summary>
		/// <param name="productUpdates"></param>
		public void TryDetectReplacementsOnPurchase(List<soccer.user_info_update> productUpdates)
		{
			if (productIdsOfPurchaseInProgress == null || 
				productIdsOfPurchaseInProgress.Count == 0)
			{
				return;
			}

			List<int> dealInProgressIdsWithReplacements = new List<int>();
			List<int> dealInProgressIdsNoReplacement = new List<int>();
			foreach (KeyValuePair<int, DealProductIdInfo> kvp in productIdsOfPurchaseInProgress)
			{
				// Only unresolved placeholders belonging to the deal being bought are candidates
				// for replacement.
				if (kvp.Value.RequiresReplacement && dealInProgressRandomProducts.Contains(kvp.Key))
				{
					dealInProgressIdsWithReplacements.Add(kvp.Key);
				}
				else if (!kvp.Value.RequiresReplacement && dealInProgressNonRandomProducts.Contains(kvp.Value.SettledProductId))
				{
					dealInProgressIdsNoReplacement.Add(kvp.Value.SettledProductId);
				}
			}
			// Without a pending placeholder no grant needs matching.
			if (dealInProgressIdsWithReplacements.Count == 0)
			{
				return;
			}
			
			List<int> granteIdsUpdates = new List<int>();
			foreach (user_info_update update in productUpdates)
			{
				if (update.type != user_info_update.type_enum.GRANTED_ITEM)
				{
					continue;
				}
				int granteId = update.product_id;
				// ball quantities need converting to actual ball ids
				if (PlayerData.ProductIsBallQuantity(update.product_id))
				{
					BallObj ball = Manager<BallsManager>.Get().GetBallByQuantityId(update.product_id);
					if (ball != null)
					{
						granteId = ball.ID;
					}
				}
				// Grants for the deal's fixed products are skipped so the remaining grants line up
				// with the placeholders.
				if (!dealInProgressIdsNoReplacement.Contains(granteId))
				{
					granteIdsUpdates.Add(granteId);
				}
			}

			// Matching is purely positional: the first unresolved placeholder gets the first
			// remaining grant. With two placeholders and one grant only the first is resolved.
			for (int i = 0; i < dealInProgressIdsWithReplacements.Count; ++i)
			{
				if (i >= granteIdsUpdates.Count)
				{
					break;
				}
				int currentId = dealInProgressIdsWithReplacements[i];
				if (productIdsOfPurchaseInProgress.ContainsKey(currentId))
				{
					productIdsOfPurchaseInProgress[currentId].SetReplacementProductId(granteIdsUpdates[i]);
				}
			}
		}
		
		void IDealsListener.OnDealsAreEnding()
		{
			// do nothing
		}

		void IDealsListener.OnDealCardUpdated(string id, DailyOffer card)
		{
			// do nothing
		}
	}
}
