/*
 * Manages the football shop's daily deals on top of DailyDealsManager. It turns the server's deal
 * status into DailyOffers for the base, runs purchases, and applies granted products to the
 * player. A purchase starts in TryBuyDeal, which either hands an in-app deal to SoccerInApps or
 * checks the player's currency and sends a server request through BuyDealCardRequest while input
 * is blocked; Update lifts the block after three seconds without a reply. BoughtResult spends the
 * price stored when the purchase started, and ProcessResult or ProcessInAppResult apply the
 * products. Products that match none of the deal's listed items are queued for
 * GetReceivedItemFromRandom.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using soccer;
using Soccer;
using DailyDeals;

public class FootballDailyDealsManager : DailyDealsManager 
{
	/// <summary>
	/// Per-deal config looked up by deal id. TitleId and TextId become the offer's title and
	/// description tags, and OldCost is copied into its discounts.
	/// </summary>
	public class DailyDealConfigDataData
	{
		public string ID;

		public string TitleId;

		public string TextId;

		public int[] OldCost;
	}


    /// <summary>
    /// Casts the base singleton, so this throws InvalidCastException when that instance is a
    /// different DailyDealsManager subtype.
    /// </summary>
    public static FootballDailyDealsManager GetInstance {
		get
        {
			return (FootballDailyDealsManager)DailyDealsManager.Instance;
		}
	}

    /// <summary>
    /// The same id that ReceivedDataFromServer and AreOffersAvaiableAndBuyable compare as a
    /// literal.
    /// </summary>
    public const string BallDealId = "deal_daily";
	/// <summary>
	/// Set by SetWaitingForConfirmDeal and read by GetWaitingDeal and OnWaitingDealConfirmed.
	/// </summary>
	private string waitingForConfirmDeal;
    /// <summary>
    /// Set together with inAppDealOffer when an in-app purchase starts in TryBuyDeal, and cleared
    /// by BoughtResult.
    /// </summary>
    private string waitingInAppDeal;
    /// <summary>
    /// ProcessInAppResult takes its expected items from this offer instead of from the current
    /// offer list.
    /// </summary>
    private DailyOffer inAppDealOffer;
	/// <summary>
	/// The currency and price are recorded by TryBuyDeal and charged by BoughtResult.
	/// </summary>
	private CostData.CurrencyType processingProductCurrencyType;
	private int processingProductPrice;
	/// <summary>
	/// True from a server purchase request until a deal status arrives, a bought result arrives or
	/// the three-second timeout in Update fires.
	/// </summary>
	private bool waitingForResponse;

    public Action<string> OnDealBought;
	/// <summary>
	/// Product ids granted beyond the deal's listed items, grouped by FakeProductData key in the
	/// order received.
	/// </summary>
	private Dictionary<FakeProductData,List<int>> receivedRandomItem;

	/// <summary>
	/// Working copy of the deal's items. ProductIsExpected removes each item as it is matched.
	/// </summary>
	private List<OfferItemData> expectedItems;

	private float waitingTime;

	/// <summary>
	/// Rebuilds the offer list from the server's deal status. The waiting flag and the input block
	/// are cleared first, since this response also ends a pending request.
	/// </summary>
	public void ReceivedDataFromServer(soccer.shop_deal_status serverData)
	{
		this.waitingForResponse = false;
		UIRoot.Instance.RemoveInputBlockingPanel();
		if (!ConfigurationManager.Instance.IsNewShopEnabled())
		{
			// With the new shop disabled, the offers are emptied and SetupDeals is not called.
			base.DailyDealsOfferDictionaryById = new Dictionary<string, DailyOffer>();
			base.thisDailyDealsOffers = new List<DailyOffer>();
		}
        else
        {
            DailyOffers dailyOffers = new DailyOffers();
            if (serverData == null)
            {
                base.DailyDealsOfferDictionaryById = new Dictionary<string, DailyOffer>();
                base.thisDailyDealsOffers = new List<DailyOffer>();
                return;
            }
            else
            {
                dailyOffers.seconds_remaining = serverData.seconds_remaining;
                dailyOffers.generation_timestamp = serverData.creation_timestamp;
                dailyOffers.offers = new List<DailyOfferData>();
                if (serverData.cards == null)
                {
                    // Returning here skips SetupDeals, so the previous offers stay in place.
                    return;
                }

                foreach (soccer.shop_deal_card current in serverData.cards)
                {
                    // Cards with the id "none" are skipped.
                    if (current.id != "none")
                    {
                        DailyOfferData dailyOfferData = new DailyOfferData();
                        dailyOfferData.offerID = current.id;
                        dailyOfferData.remaining = current.remaining;
                        dailyOfferData.max_buyable = current.max_buyable;
                        // Counts how many have been bought: max_buyable 3 with 1 remaining gives
                        // 2.
                        dailyOfferData.quantity = current.max_buyable - current.remaining;
                        dailyOfferData.prizes = current.costs;
                        dailyOfferData.currencies = current.currencies;
                        // A single currency that names neither cash nor coin is taken as a store
                        // product id. ["coins"] and ["cash","coins"] both stay currency deals.
                        if (current.currencies.Count == 1 && !current.currencies[0].Contains("cash") && !current.currencies[0].Contains("coin"))
                        {
                            dailyOfferData.IsInappPurchase = true;
                            dailyOfferData.InappPurchaseId = current.currencies[0];
                        }
                        else
                        {
                            dailyOfferData.currencies = current.currencies;
                        }
                        // The daily ball id takes precedence over box_type. A card matching no
                        // case keeps OfferType's default value.
                        if (current.id == "deal_daily")
                        {
                            dailyOfferData.OfferType = DailyDealType.BALL;
                        }
                        else if (current.box_type == shop_deal_card.box_enum.BALL_BOX)
                        {
                            dailyOfferData.OfferType = DailyDealType.BALL_BOX;
                        }
                        else if (current.box_type == shop_deal_card.box_enum.NORMAL_BOX)
                        {
                            dailyOfferData.OfferType = DailyDealType.NORMAL_BOX;
                        }
                        else if (current.box_type == shop_deal_card.box_enum.special)
                        {
                            dailyOfferData.OfferType = DailyDealType.SPECIAL_OFFER_SMALL;
                        }
                        else if (current.box_type == shop_deal_card.box_enum.gold)
                        {
                            dailyOfferData.OfferType = DailyDealType.SPECIAL_OFFER_BIG;
                        }
                        dailyOfferData.discounts = new List<int>();
                        // Without config data, the offer gets no title or description tag and an
                        // empty discount list.
                        DailyDealConfigDataData dailyDealDataById = ConfigurationManager.Instance.GetDailyDealDataById(current.id);
                        if (dailyDealDataById != null)
                        {
                            dailyOfferData.titleTag = dailyDealDataById.TitleId;
                            dailyOfferData.descriptionTag = dailyDealDataById.TextId;
                            dailyOfferData.discounts = new List<int>(dailyDealDataById.OldCost);
                        }
                        dailyOfferData.items = new List<OfferItemData>();
                        // items and quantities are read as parallel lists, so quantities must have
                        // at least as many entries as items.
                        for (int i = 0; i < current.items.Count; i++)
                        {
                            OfferItemData offerItemData = new OfferItemData();
                            offerItemData.productId = current.items[i];
                            offerItemData.productQuantity = current.quantities[i];
                            if (dailyDealDataById != null)
                            {
                                offerItemData.customDescription = dailyDealDataById.TextId;
                            }
                            dailyOfferData.items.Add(offerItemData);
                        }
                        dailyOffers.offers.Add(dailyOfferData);
                    }
                }
            }

            base.SetupDeals(dailyOffers);
        }
	}

	public void SetWaitingForConfirmDeal(string dealId)
	{
		this.waitingForConfirmDeal = dealId;
	}

	public DailyOffer GetWaitingDeal()
	{
		return base.GetCurrentOfferById(this.waitingForConfirmDeal);
	}

	public string GetWaitingInAppDealId()
	{
		return this.waitingInAppDeal;
	}

	/// <summary>
	/// Buys the waiting deal only if productId is one of its items.
	/// </summary>
	public void OnWaitingDealConfirmed(int productId)
	{
		// The offer is looked up before the empty-id check. If the id is set but no current offer
		// matches it, the loop is skipped and the failure is logged.
		DailyOffer currentOfferById = base.GetCurrentOfferById(this.waitingForConfirmDeal);
		if (!string.IsNullOrEmpty(this.waitingForConfirmDeal) && currentOfferById != null)
		{
			for (int i = 0; i < currentOfferById.offerData.items.Count; i++)
			{
				if (currentOfferById.offerData.items[i].productId == productId)
				{
					this.TryBuyDeal(this.waitingForConfirmDeal);
					return;
				}
			}
		}
		Debug.LogError("OnWaitingDealConfirmed failed for product " + productId);
	}

	/// <summary>
	/// Returns true once a purchase has started, and false when the base refuses or the player
	/// can't pay.
	/// </summary>
	public override bool TryBuyDeal(string dealId)
	{
		if (!base.TryBuyDeal(dealId))
		{
			return false;
		}
		DailyOffer currentOfferById = base.GetCurrentOfferById(dealId);
		// In-app deals skip the currency check. True is returned whether or not the store reports
		// the product as available.
		if (currentOfferById.offerData.IsInappPurchase)
		{
			if (SoccerInApps.Instance.IsProductAvailable(currentOfferById.offerData.InappPurchaseId))
			{
				this.waitingInAppDeal = dealId;
                this.inAppDealOffer = currentOfferById;
				SoccerInApps.Instance.PurchaseShopDeal(dealId, currentOfferById.offerData.InappPurchaseId);
			}
			// A zero price means the later BoughtResult spends nothing for an in-app deal.
			this.processingProductPrice = 0;
			return true;
		}
		// Any currency other than "cash" is charged as soft currency.
		CostData.CurrencyType currencyType = (currentOfferById.GetCurrency() != "cash") ? CostData.CurrencyType.SoftCurrency : CostData.CurrencyType.HardCurrency;
		if (!PlayerData.Instance.CanAfford(currencyType, currentOfferById.GetPrice()))
		{
			// When the player can't pay, the UI is steered to the missing currency. An open shop
			// popup gets its not-enough handler, a shop scroller page scrolls to "Cash" or "Coins"
			// over 0.3 seconds, and with no popup open the scroller page is pushed and opens at
			// that area.
			UIPopup frontPopup = UIManager.Instance.FrontPopup;
			UIRoot.Instance.RemoveShopBallsDescriptionPanel();
			UIRoot.Instance.RemoveDailyDealDescriptionPanel();
			if (frontPopup != null)
			{
				UIShopPopup component = frontPopup.GetComponent<UIShopPopup>();
				if (component != null)
				{
					if (currencyType == CostData.CurrencyType.HardCurrency)
					{
						component.OnNotEnoughHardCurrency();
					}
					else if (currencyType == CostData.CurrencyType.SoftCurrency)
					{
						component.OnNotEnoughSoftCurrency();
					}
				}
                else
                {
                    UIShopScrollerPage component2 = UIManager.Instance.FrontPopup.GetComponent<UIShopScrollerPage>();
                    if (component2 != null)
                    {
                        component2.shopScroller.AnimateTo((currencyType != CostData.CurrencyType.HardCurrency) ? "Coins" : "Cash", 0.3f);
                    }
                }
			}
			else
			{
				if (currencyType == CostData.CurrencyType.HardCurrency)
				{
					UIShopScrollerPage.areaToBeShownAtStartup = "Cash";
				}
				else if (currencyType == CostData.CurrencyType.SoftCurrency)
				{
					UIShopScrollerPage.areaToBeShownAtStartup = "Coins";
				}
				UIManager.Instance.PushPopup("ShopScrollerPage");
			}
			return false;
		}
		// Stored here because BoughtResult charges the player only once the server answers.
		this.processingProductCurrencyType = currencyType;
		this.processingProductPrice = currentOfferById.GetPrice();
		UIRoot.Instance.ShowInputBlockingPanel();
		this.waitingForResponse = true;
		// Restarts the three-second timeout that Update checks.
		this.waitingTime = 0f;
		return this.BuyDealCardRequest(dealId);
	}

	/// <summary>
	/// Sends only when the base accepts the request, and the analytics event is logged before the
	/// server call.
	/// </summary>
	public override bool BuyDealCardRequest(string dealId)
	{
		if (!base.BuyDealCardRequest(dealId))
		{
			return false;
		}
		SoccerAnalyticsEvents.Instance.OnStartingDealPurchase(dealId);
		ServerConnection.Instance.PurchaseProduct(dealId, 1, true);
		return true;
	}

	public bool AreOffersAvaiableAndBuyable()
	{
		bool offersAvailable = base.AreSpecialOffersAvailable();
		if (offersAvailable)
		{
			for (int i = 0; i < this.thisDailyDealsOffers.Count; i++)
			{
				// The scan stops with true at the first buyable offer other than the daily ball
				// deal.
				if (this.thisDailyDealsOffers[i].offerData.offerID != "deal_daily" && this.thisDailyDealsOffers[i].GetCanBeBought())
				{
					return true;
				}
			}
		}
		return offersAvailable;
	}

	public bool AreSpecialOffersAvailable()
	{
		return base.AreSpecialOffersAvailable();
	}

	/// <summary>
	/// Order matters here: listeners see purchase_id before the in-app state is cleared and before
	/// the base handles the result.
	/// </summary>
	public override bool BoughtResult(string purchase_id)
	{
		this.waitingForResponse = false;
		if (this.OnDealBought != null)
		{
			this.OnDealBought(purchase_id);
		}
        this.waitingInAppDeal = string.Empty;
        this.inAppDealOffer = null;
		base.BoughtResult(purchase_id);
		UIRoot.Instance.RemoveInputBlockingPanel();
		// Charges what TryBuyDeal stored. A 50-coin deal calls SpendSoftCurrency(50), and an
		// in-app deal spends 0.
		if (this.processingProductCurrencyType == CostData.CurrencyType.HardCurrency)
		{
			PlayerData.Instance.SpendHardCurrency(this.processingProductPrice);
		}
		else
		{
			PlayerData.Instance.SpendSoftCurrency(this.processingProductPrice);
		}
		// Lets every UI component with an UpdateInterface method refresh, and missing receivers
		// are ignored.
		UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
		return true;
	}

	/// <summary>
	/// Applies a server deal result. The deal must still be among the current offers, since its
	/// items are read to build expectedItems.
	/// </summary>
	public void ProcessResult(string dealId, List<user_info_update> products)
	{
		this.receivedRandomItem = new Dictionary<FakeProductData, List<int>>();
		this.expectedItems = new List<OfferItemData>(base.GetCurrentOfferById(dealId).offerData.items);
		for (int i = 0; i < products.Count; i++)
		{
			user_info_update user_info_update = products[i];
			// Ball, skill and customization products are checked against expectedItems, while bags
			// and currencies are applied without a check.
			if (PlayerData.ProductIsBallQuantity(user_info_update.product_id))
			{
				BallObj ballByQuantityId = Manager<BallsManager>.Get().GetBallByQuantityId(user_info_update.product_id);
				int quantity = ballByQuantityId.Quantity;
				// Adds delta_amount to the stored quantity: 2 owned plus a delta of 3 gives 5.
				Manager<BallsManager>.Get().UpdateBallQuantityByQuantityId(user_info_update.product_id, quantity + user_info_update.delta_amount);
				UIOpenBagPage.SendBallCollectedAchievementEvent(ballByQuantityId);
				// The ball's ID, not the quantity product id, is matched against the offer's
				// product ids.
				if (!this.ProductIsExpected(dealId, ballByQuantityId.ID))
				{
					FakeProductData fakeProductData = new FakeProductData();
					fakeProductData.type = FakeProductData.FakeProductType.ball;
					if (ballByQuantityId.BallData.category == BallJsonData.BallCategory.common)
					{
						fakeProductData.filter = FakeProductData.FakeProductFilter.common;
					}
					if (ballByQuantityId.BallData.category == BallJsonData.BallCategory.premium)
					{
						fakeProductData.filter = FakeProductData.FakeProductFilter.premium;
					}
					if (ballByQuantityId.BallData.category == BallJsonData.BallCategory.vip)
					{
						fakeProductData.filter = FakeProductData.FakeProductFilter.vip;
					}
					// An unlisted ball is queued under its category. A category other than common,
					// premium or vip leaves the filter at its default.
					this.AddRandomItem(fakeProductData, user_info_update.product_id);
				}
                else
                {
                    // A listed ball is equipped straight away.
                    Manager<BallsManager>.Get().onEquipBall(ballByQuantityId);
                }
			}
			else if (PlayerData.ProductIsSkillQuantity(user_info_update.product_id))
			{
				Soccer.Skill skillByQuantityId = SkillsManager.Instance.GetSkillByQuantityId(user_info_update.product_id);
				int quantity2 = skillByQuantityId.Quantity;
				SkillsManager.Instance.UpdateSkillQuantityByQuantityId(user_info_update.product_id, quantity2 + user_info_update.delta_amount);
				if (!this.ProductIsExpected(dealId, skillByQuantityId.ID))
				{
					FakeProductData fakeProductData2 = new FakeProductData();
					fakeProductData2.type = FakeProductData.FakeProductType.skill;
					fakeProductData2.filter = FakeProductData.FakeProductFilter.none;
					this.AddRandomItem(fakeProductData2, user_info_update.product_id);
				}
			}
			else if (PlayerData.ProductIsCustomizationItem(user_info_update.product_id))
			{
				// Customization items take final_amount as the new absolute quantity rather than
				// adding a delta.
				PlayerData.Instance.UpdateProduct(user_info_update.product_id.ToString(), user_info_update.type_enum.ITEM_QUANTITY, user_info_update.final_amount);
				CustomizationItemData customizationItem = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(user_info_update.product_id);
				if (!this.ProductIsExpected(dealId, user_info_update.product_id))
				{
					FakeProductData fakeProductData3 = new FakeProductData();
					fakeProductData3.type = FakeProductData.FakeProductType.item;
					if (customizationItem.rarity == CustomizationItemRarity.common)
					{
						fakeProductData3.filter = FakeProductData.FakeProductFilter.common;
					}
					if (customizationItem.rarity == CustomizationItemRarity.premium)
					{
						fakeProductData3.filter = FakeProductData.FakeProductFilter.premium;
					}
					if (customizationItem.rarity == CustomizationItemRarity.vip)
					{
						fakeProductData3.filter = FakeProductData.FakeProductFilter.vip;
					}
					this.AddRandomItem(fakeProductData3, user_info_update.product_id);
				}
                else
                {
                    // A listed item goes to the best-fit active slot. A negative slot, or a failed
                    // equip caused by an official kit, shows a toast instead.
                    int bestFitActiveSlotForCharacter = Manager<PlayerCustomizationDataManager>.Get().GetBestFitActiveSlotForCharacter(customizationItem.availableForCharacters);
                    if (bestFitActiveSlotForCharacter < 0)
                    {
                        UIRoot.Instance.ShowToast("unequippable_on_character_toast", Color.white, Color.black, null);
                    }
                    else if (!Manager<PlayerCustomizationDataManager>.Get().Equip(bestFitActiveSlotForCharacter, user_info_update.product_id) && Manager<PlayerCustomizationDataManager>.Get().CantEquipBecauseOfOfficialKit(bestFitActiveSlotForCharacter, user_info_update.product_id))
                    {
                        UIRoot.Instance.ShowToast("unequippable_with_ok_toast", Color.white, Color.black, null);
                    }
                }
			}
			else if (PlayerData.ProductIsBag(user_info_update.product_id))
			{
				// Each bag product adds one bag, whatever its delta.
				PlayerData.Instance.UpdateBagsOwned(user_info_update.product_id, 1);
				BagData bagInfo = ConfigurationManager.Instance.GetBagInfo(user_info_update.product_id);
				UIOpenBagPage.FromDailyDeal = true;
				if (bagInfo != null)
				{
					UIShopPopup.SelectedBagCategory = bagInfo.category;
					UIOpenBagPage.SetOpenMultipleBagMode(new OpenBagSetupData(BagCategoryExtensions.ToCriteriaCategory(bagInfo.category), false, new BagData.BagCategory[0]));
				}
				UIRoot.Instance.ShopScrollerPage.OnBagBought();
			}
			else if (PlayerData.ProductIsSoftCurrency(user_info_update.product_id))
			{
				PlayerData.Instance.AddSoftCurrency(user_info_update.delta_amount);
			}
			else if (PlayerData.ProductIsHardCurrency(user_info_update.product_id))
			{
				PlayerData.Instance.AddHardCurrency(user_info_update.delta_amount);
			}
		}
		// Refreshes all deals once every product has been applied.
		base.RequestAllDealUpdate();
	}

    /// <summary>
    /// Applies the products from an in-app deal purchase, using the offer stored by TryBuyDeal
    /// rather than the current offer list.
    /// </summary>
    public void ProcessInAppResult(string dealId, List<user_info_update> products) 
    {
        receivedRandomItem = new Dictionary<FakeProductData, List<int>>();
        // The random-item queue is reset even on this early return, and no deal update is
        // requested.
        if (products == null || products.Count == 0)
        {
            return;
        }

        bool isWrongDeal = false;

        // Without a stored offer or a deal id, inventory is still updated, but nothing is
        // equipped, queued as random or shown for bags.
        if (inAppDealOffer == null || string.IsNullOrEmpty(dealId))
        {
            isWrongDeal = true;
        }

        if (!isWrongDeal)
        {
            // inAppDealOffer stays set until BoughtResult clears it.
            expectedItems = new List<OfferItemData>(inAppDealOffer.offerData.items);
        }

        // Unlike in ProcessResult, currency products match no branch here.
        for (int i = 0; i < products.Count; i++)
        {
            user_info_update user_info_update = products[i];
            if (PlayerData.ProductIsBallQuantity(user_info_update.product_id))
            {
                BallObj ballByQuantityId = Manager<BallsManager>.Get().GetBallByQuantityId(user_info_update.product_id);
                int quantity = ballByQuantityId.Quantity;
                Manager<BallsManager>.Get().UpdateBallQuantityByQuantityId(user_info_update.product_id, quantity + user_info_update.delta_amount);
                UIOpenBagPage.SendBallCollectedAchievementEvent(ballByQuantityId);
                if (!isWrongDeal)
                {
                    if (!this.ProductIsExpected(dealId, ballByQuantityId.ID))
                    {
                        FakeProductData fakeProductData = new FakeProductData();
                        fakeProductData.type = FakeProductData.FakeProductType.ball;
                       
                        if (ballByQuantityId.BallData.category == BallJsonData.BallCategory.common)
                        {
                            fakeProductData.filter = FakeProductData.FakeProductFilter.common;
                        }
                        if (ballByQuantityId.BallData.category == BallJsonData.BallCategory.premium)
                        {
                            fakeProductData.filter = FakeProductData.FakeProductFilter.premium;
                        }
                        if (ballByQuantityId.BallData.category == BallJsonData.BallCategory.vip)
                        {
                            fakeProductData.filter = FakeProductData.FakeProductFilter.vip;
                        }
                        this.AddRandomItem(fakeProductData, user_info_update.product_id);
                    }
                    else
                        Manager<BallsManager>.Get().onEquipBall(ballByQuantityId);
                }
            }
            else if (PlayerData.ProductIsSkillQuantity(user_info_update.product_id))
            {
                Soccer.Skill skillByQuantityId = SkillsManager.Instance.GetSkillByQuantityId(user_info_update.product_id);
                int quantity2 = skillByQuantityId.Quantity;
                SkillsManager.Instance.UpdateSkillQuantityByQuantityId(user_info_update.product_id, quantity2 + user_info_update.delta_amount);
                if (!isWrongDeal && !this.ProductIsExpected(dealId, skillByQuantityId.ID))
                {
                    FakeProductData fakeProductData2 = new FakeProductData();
                    fakeProductData2.type = FakeProductData.FakeProductType.skill;
                    fakeProductData2.filter = FakeProductData.FakeProductFilter.none;
                    this.AddRandomItem(fakeProductData2, user_info_update.product_id);
                }
            }
            else if (PlayerData.ProductIsCustomizationItem(user_info_update.product_id))
            {
                PlayerData.Instance.UpdateProduct(user_info_update.product_id.ToString(), user_info_update.type_enum.ITEM_QUANTITY, user_info_update.final_amount);
                CustomizationItemData customizationItem = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(user_info_update.product_id);
                if (!isWrongDeal)
                {
                    if (!this.ProductIsExpected(dealId, user_info_update.product_id))
                    {
                        FakeProductData fakeProductData3 = new FakeProductData();
                        fakeProductData3.type = FakeProductData.FakeProductType.item;
                        if (customizationItem.rarity == CustomizationItemRarity.common)
                        {
                            fakeProductData3.filter = FakeProductData.FakeProductFilter.common;
                        }
                        if (customizationItem.rarity == CustomizationItemRarity.premium)
                        {
                            fakeProductData3.filter = FakeProductData.FakeProductFilter.premium;
                        }
                        if (customizationItem.rarity == CustomizationItemRarity.vip)
                        {
                            fakeProductData3.filter = FakeProductData.FakeProductFilter.vip;
                        }
                        this.AddRandomItem(fakeProductData3, user_info_update.product_id);
                    }
                    else
                    {
                        int bestFitActiveSlotForCharacter = Manager<PlayerCustomizationDataManager>.Get().GetBestFitActiveSlotForCharacter(customizationItem.availableForCharacters);
                        if (bestFitActiveSlotForCharacter < 0)
                        {
                            UIRoot.Instance.ShowToast("unequippable_on_character_toast", Color.white, Color.black, null);
                        }
                        else if (!Manager<PlayerCustomizationDataManager>.Get().Equip(bestFitActiveSlotForCharacter, user_info_update.product_id) && Manager<PlayerCustomizationDataManager>.Get().CantEquipBecauseOfOfficialKit(bestFitActiveSlotForCharacter, user_info_update.product_id))
                        {
                            UIRoot.Instance.ShowToast("unequippable_with_ok_toast", Color.white, Color.black, null);
                        }
                    }
                }

            }
            else if (PlayerData.ProductIsBag(user_info_update.product_id))
            {
                // Bags are counted even when the deal doesn't match.
                PlayerData.Instance.UpdateBagsOwned(user_info_update.product_id, 1);

                if (!isWrongDeal)
                {
                    BagData bagInfo = ConfigurationManager.Instance.GetBagInfo(user_info_update.product_id);
                    if (bagInfo != null)
                    {
                        UIShopPopup.SelectedBagCategory = bagInfo.category;
                    }
                    UIOpenBagPage.FromDailyDeal = true;
                    UIRoot.Instance.ShopScrollerPage.OnBagBought();
                }
    
            }

        }
        base.RequestAllDealUpdate();
    }

	public bool IsDailyDeal(string purchase_id)
	{
		DailyOffer currentOfferById = base.GetCurrentOfferById(purchase_id);
		return currentOfferById != null;
	}

	/// <summary>
	/// Hands out queued products first in, first out, and returns -1 when nothing is queued for the
	/// key. The key matches only if it equals a stored FakeProductData under that type's equality.
	/// </summary>
	public int GetReceivedItemFromRandom(FakeProductData type)
	{
		if (this.receivedRandomItem == null || !this.receivedRandomItem.ContainsKey(type) || this.receivedRandomItem[type].Count == 0)
		{
			return -1;
		}
		int result = this.receivedRandomItem[type][0];
		this.receivedRandomItem[type].RemoveAt(0);
		return result;
	}

	/// <summary>
	/// Consumes the first matching item, so a deal that lists the same product twice accepts two
	/// grants of it and treats a third as random.
	/// </summary>
	private bool ProductIsExpected(string dealId, int productId)
	{
		for (int i = 0; i < this.expectedItems.Count; i++)
		{
			if (this.expectedItems[i].productId == productId)
			{
				this.expectedItems.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	private void AddRandomItem(FakeProductData type, int productId)
	{
		if (this.receivedRandomItem == null)
		{
			this.receivedRandomItem = new Dictionary<FakeProductData, List<int>>();
		}
		if (!this.receivedRandomItem.ContainsKey(type))
		{
			this.receivedRandomItem.Add(type, new List<int>());
		}
		// Each caller builds a new FakeProductData, so grants share a list only when that type's
		// equality treats the keys as equal.
		this.receivedRandomItem[type].Add(productId);
	}

	/// <summary>
	/// After 3 seconds of accumulated frame time, about 180 frames at 60 fps, the input block is
	/// lifted and a failure message is shown. The server request itself is not cancelled.
	/// </summary>
	private void Update()
	{
		base.Update();
		if (this.waitingForResponse)
		{
			this.waitingTime += Time.deltaTime;
			if (this.waitingTime >= 3f)
			{
				// This guard still lets the flag be cleared when no UIRoot exists.
				if (UIRoot.Instance != null)
				{
					UIRoot.Instance.RemoveInputBlockingPanel();
					UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("purchase_negative"));
				}
				this.waitingForResponse = false;
			}
		}



	}
}
