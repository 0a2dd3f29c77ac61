/*
 * Builds analytics records, one per product, from the current special offers, and keeps their
 * purchase and ownership status up to date. CreateDealsList walks each offer through
 * CreateItemsFromDeal. That method works out the deal type and deal status once per offer, and the
 * item status once per product. The item status is read from PlayerData and from the ball,
 * customization and bag managers. Later calls to OnPurchaseEvent, UpdateStatusOnShopExit and
 * ResetPreviousStatusWithNewId refresh itemStatusAfter. They look it up through SettledId, so a
 * random placeholder is checked under its replacement product once that replacement is known.
 */
using System.Collections.Generic;

using UnityEngine;

namespace SoccerAnalytics.EventsData
{
	public class DealsItem
	{
		public enum DealType
		{
			SpecialBundle = 0,
			SpecialSingleBig,
			SpecialSingleSmall,
			Deal
		}
		
		public enum DealStatus
		{
			Proposed = 0,
			Purchased,
			SoldOut
		}

		public enum ItemStatus
		{
			Missing = 0,
			IsOwned,
			Equipped,
			Undefined
		}

		private int id;
		public string offerId;
		public bool isRandom;
		public DealType type;
		public DealStatus dealStatus;
		public ItemStatus itemStatusBefore;
		public ItemStatus itemStatusAfter;
		/// <summary>
		/// -1 marks that no replacement is known. SettledId uses the replacement only when it is
		/// above zero, so 0 also falls back to id.
		/// </summary>
		public int replacementId = -1;
		public List<ulong> purchaseEventIds = new List<ulong>();

		public int SettledId
		{
			// For example, with isRandom true and replacementId 512 this returns 512. With
			// isRandom false it returns id, whatever replacementId holds.
			get { return isRandom && replacementId > 0 ? replacementId : id; }
		}

		/// <summary>
		/// Sets both the before and the after status from the replacement product. Any later
		/// comparison then starts from the replacement's ownership and not from the placeholder's.
		/// </summary>
		public void ResetPreviousStatusWithNewId(int newProductId)
		{
			replacementId = newProductId;
			itemStatusBefore = GetItemStatus(replacementId);
			itemStatusAfter = itemStatusBefore;
		}

		/// <summary>
		/// Gives an empty list when there is no manager or no offer list. Otherwise it gives one
		/// entry per product across all offers, so a three-item offer yields three entries that
		/// share offerId, type and deal status.
		/// </summary>
		public static List<DealsItem> CreateDealsList()
		{
			FootballDailyDealsManager manager = FootballDailyDealsManager.GetInstance;
			if (manager == null)
				return new List<DealsItem>();

			List<DealsItem> dealItems = new List<DealsItem>();
			// The expiry flag is read once and applied to every offer in this pass.
			bool dealsHaveExpired = manager.GetThisDealIsEndingIn5Secs();

			List<DailyDeals.DailyOffer> dealsData = manager.GetSpecialOffers();
			if (dealsData != null)
			{
				foreach (DailyDeals.DailyOffer deal in dealsData)
					dealItems.AddRange(CreateItemsFromDeal(deal, dealsHaveExpired));
			}

			return dealItems;
		}

		static List<DealsItem> CreateItemsFromDeal(DailyDeals.DailyOffer deal, bool dealsHaveExpired)
		{
			List<DealsItem> items = new List<DealsItem>();

			DealType dealType = GetDealType(deal);
			DealStatus dealStatus = GetDealStatus(deal, dealsHaveExpired);
			string offerId = deal.offerData.offerID;

			foreach (DailyDeals.OfferItemData offer in deal.offerData.items)
			{
				int productId = offer.productId;
				ItemStatus status = GetItemStatus(productId);

				DealsItem item = new DealsItem();
				item.id = productId;
				item.replacementId = -1;
				item.isRandom = PlayerData.ProductIsRandomPlaceholder(productId);
				item.type = dealType;
				item.dealStatus = dealStatus;
				item.itemStatusBefore = status;
				// Before and after start out equal. The after status only moves through the later
				// update calls.
				item.itemStatusAfter = status;
				item.offerId = offerId;

				items.Add(item);
			}

			return items;
		}

		static DealType GetDealType(DailyDeals.DailyOffer deal)
		{
			// For example, an upsized offer with two items becomes SpecialBundle, and one with a
			// single item becomes SingleBig. Offer types not listed in the switch keep Deal.
			bool isBundle = deal.offerData != null && deal.offerData.items != null && deal.offerData.items.Count > 1;

			DealType type = DealType.Deal;

			switch (deal.offerData.OfferType)
			{
				case DailyDeals.DailyDealType.DEAL:
					type = DealType.Deal;
					break;

				case DailyDeals.DailyDealType.SPECIAL_DOWNSIZED:
					type = DealType.SpecialSingleSmall;
					break;

				case DailyDeals.DailyDealType.SPECIAL_UPSIZED:
					if (isBundle)
						type = DealType.SpecialBundle;
					else
						type = DealType.SpecialSingleBig;
					break;
			}

			return type;
		}

		static DealStatus GetDealStatus(DailyDeals.DailyOffer deal, bool dealsHaveExpired)
		{
			// This gives SoldOut or Proposed only. Purchased is set solely by OnPurchaseEvent.
			bool hasExpired = !deal.GetCanBeBought() || dealsHaveExpired;

			DealStatus status = (hasExpired ? DealStatus.SoldOut : DealStatus.Proposed);
			return status;
		}

		static ItemStatus GetItemStatus(int productId)
		{
			bool isUndefined = false;
			bool isOwned = PlayerData.Instance.OwnProduct(productId);
			bool isEquipped = false;

			// Ball and ball-quantity ids both resolve to a BallObj. The ball's own ownership then
			// replaces the OwnProduct result.
			if (PlayerData.ProductIsBallQuantity(productId) || PlayerData.ProductIsBall(productId))
			{
				BallObj ball = GetBall(productId);

				isOwned = ball.IsOwned();
				isEquipped = Manager<BallsCustomizationDataManager>.Get().GetPlayerEquippedBall() == ball.ID;
			}
			else if (PlayerData.ProductIsCustomizationItem(productId))
			{
				CharacterCustomizationManager ccManager = Manager<CharacterCustomizationManager>.Get();
				
				CustomizationItemData item = ccManager.GetCustomizationItem(productId);
				// Items whose filter is exactly Goalkeeper are checked against character 3, and
				// all others against character 2.
				int characterId = (item.availableForCharacters == CharacterFilterFlag.Goalkeeper ? 3 : 2);

				isEquipped = Manager<soccer.PlayerCustomizationDataManager>.Get().IsEquipped(characterId, productId, false);
			}
			else if (PlayerData.ProductIsBag(productId))
			{
				BagData data = ConfigurationManager.Instance.GetBagInfo(productId);
				if (data != null)
				{
					PlayerData.ProductInfo bagsInfo = PlayerData.Instance.GetBagsInfo(data.id);
					// Missing bag info counts as quantity 0, so the bag is not owned. If no
					// BagData is found, the OwnProduct result stands.
					int quantity = (bagsInfo == null) ? 0 : bagsInfo.quantity;

					isOwned = (quantity > 0);
				}
			}
			else if (PlayerData.ProductIsHardCurrency(productId) || PlayerData.ProductIsSoftCurrency(productId))
			{
				// Pack tokens + extra userdata
				isUndefined = true;
			}
			else if (PlayerData.ProductIsRandomPlaceholder(productId))
			{
				// For validation purposes, missing value data due to the dummy number yields invalid data we shouldn't send.
				isUndefined = true;
			}

			// Undefined wins over ownership. Equipped needs ownership as well, so an item that is
			// equipped but not owned reports Missing.
			ItemStatus status;
			if (isUndefined)
				status = ItemStatus.Undefined;
			else if (isOwned)
				status = (isEquipped ? ItemStatus.Equipped : ItemStatus.IsOwned);
			else
				status = ItemStatus.Missing;

			return status;
		}

		static BallObj GetBall(int id)
		{
			if (PlayerData.ProductIsBall(id))
				return Manager<BallsManager>.Get().GetBall(id);
			else
				return Manager<BallsManager>.Get().GetBallByQuantityId(id);
		}

		/// <summary>
		/// An event id is stored only once, but the status is re-read on every call.
		/// </summary>
		public void OnPurchaseEvent(ulong eventId)
		{
			if (!purchaseEventIds.Contains(eventId))
				purchaseEventIds.Add(eventId);

			dealStatus = DealStatus.Purchased;
			itemStatusAfter = GetItemStatus(SettledId);
		}

		public void UpdateStatusOnShopExit()
		{
			itemStatusAfter = GetItemStatus(SettledId);
		}

		/// <summary>
		/// Deal is the only type that is not a special offer.
		/// </summary>
		public static bool IsSpecialOfferDealItem(DealsItem deal)
		{
			return
				deal.type == DealsItem.DealType.SpecialBundle ||
				deal.type == DealsItem.DealType.SpecialSingleBig ||
				deal.type == DealsItem.DealType.SpecialSingleSmall;
		}
	}
}
