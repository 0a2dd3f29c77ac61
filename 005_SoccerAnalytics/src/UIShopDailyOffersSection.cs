/*
 * Runs the shop's daily-offers section inside a scroller: a row of three items (free coins, free
 * reward and the daily ball deal) with optional special-offer cards above them. OnCreate reads the
 * section data, decides whether the current deal is new and whether special offers are suppressed,
 * and sizes the section. OnInstantiate then creates one object per phase, and OnShow reveals them
 * one per phase, with staggered entrances for a new deal. While shown, Update drives a countdown.
 * Deal-manager callbacks switch the section into a waiting state when deals end, and swap the
 * items out and in when they change.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DailyDeals;

/// <summary>
/// Listens to the daily-deals manager for deal lifecycle events and to the downloads manager for
/// asset loads; OnDestroy drops both subscriptions.
/// </summary>
public class UIShopDailyOffersSection : UIScrollableArea, IDealsListener, AssetBundleDownloadsManager.IListener
{
	#region UIelements

	[Header ("Texts")]
	[SerializeField] private Text tfSectionName;
	[SerializeField] private Text tfSectionDescription;
	[SerializeField] private Text tfUpdatingDeals;
	[SerializeField] private Text tfCountDown;
    
	[Header ("Prefabs")]
	[SerializeField] private UIShopBallItem ShopDealItemPrefab;
	[SerializeField] private UIShopFreeCoins FreeCoinItemPrefab;
	[SerializeField] private UIShopFreeReward FreeRewardItemPrefab;
    
	[Header ("RectTransform")]
	[SerializeField] private RectTransform titleTransform;
	[SerializeField] private RectTransform footerTransform;
	[SerializeField] private RectTransform childContainer;
	[SerializeField] private RectTransform descriptionTransform;
	[SerializeField] private RectTransform headerTransform;

    /// <summary>
    /// Row items in creation order: free coins, free reward, then the ball deal; OnShow indexes it
    /// by phase and OnRefreshData by purchase position.
    /// </summary>
    private List<UIShopPurchaseItem> prefabList;
	/// <summary>
	/// Special-offer cards, kept apart from the row; InstantiateDailyOffer destroys the previous
	/// cards before building new ones.
	/// </summary>
	private List<UIDailyDealsOfferItem> specialOfferInstantiated;
	/// <summary>
	/// x is the gap between row items; y is the vertical gap used in item placement and in the
	/// section height.
	/// </summary>
	private Vector2 spacing = new Vector2(14,45f);
	/// <summary>
	/// Only x is used: the gap each small card keeps from the centre line.
	/// </summary>
	private Vector2 mediumOffeserSpacing = new Vector2(6,0f);
    
	/// <summary>
	/// With three columns, phases 0 to 2 all fall in row 0.
	/// </summary>
	private int maxCols = 3;

	private RectTransform myRectTransform;
	/// <summary>
	/// Size of the ball-deal prefab, set in SetSize and used as the column width for every row
	/// item.
	/// </summary>
	private Vector2 elementSize;
    
	private float headerHeightWithoutPromo = 20f;
	private float headerHeightWithPromo;

	private CanvasGroup childCanvasGroup;
    /// <summary>
    /// Height reserved for special offers above the row: the big card prefab's height when cards
    /// show, otherwise 0, and forced to -30 in OnInstantiate when offers are absent or killed.
    /// </summary>
    private float offerYoffset;
    /// <summary>
    /// Shared vertical anchored position of big and small special-offer cards.
    /// </summary>
    private float bigOffersYOffset = -15f;

    #endregion

	#region internal vars
	private ShopSectionData myData;
    /// <summary>
    /// True between OnShow and OnHide; gates the countdown in Update.
    /// </summary>
    private bool isShown = false;
    /// <summary>
    /// True while the current deal has not been seen; it drives entrance animations and is cleared
    /// once they play.
    /// </summary>
    private bool isNewOffer = false;
    /// <summary>
    /// When true no special-offer cards are built and the row is laid out as if none existed.
    /// </summary>
    private bool shouldKillDeal = false;
    /// <summary>
    /// Set while deals are ending or a new offer is pending, so Update does not overwrite the
    /// waiting message with the countdown.
    /// </summary>
    private bool waitingForUpdate = false;
    
    /// <summary>
    /// Offer id of the single ball deal shown in the row.
    /// </summary>
    private const string DEAL_ID = "deal_daily";
    
    #endregion
    
    public override bool ShouldExist()
    {
        return ConfigurationManager.Instance.IsNewShopEnabled();
    }

    /// <summary>
    /// Must run before OnInstantiate: it creates both lists and, through SetSize, sets elementSize
    /// and offerYoffset, which item positioning reads. With null data it logs and returns after
    /// creating the lists, before subscribing or sizing.
    /// </summary>
    public override void OnCreate(object data, UIRoyaleScroller royaleScrollerReference)
    {
        scrollAnchor = 0.58f;
        waitingForUpdate = false;
        
        myData = (ShopSectionData)data;
        
        prefabList = new List<UIShopPurchaseItem>();
        specialOfferInstantiated = new List<UIDailyDealsOfferItem>();

        if (myData == null){
            Debug.LogError("Initialized with wrong data type!");
            return;
        }
        
        tfUpdatingDeals.text = string.Empty;
        tfSectionName.text = LocalizationManager.Instance.GetLocaleString(myData.sectionName);
        DailyDealsManager.Get().Subscribe(this);

        // Whether the deal is unseen for this player decides both the kill rule in
        // EvaluateDealVisibility and whether items animate in.
        if (DailyDealsManager.Get().isDealNew(PlayerData.Instance.userData.id))
        {
            isNewOffer = true;
        }
        else
        {
            isNewOffer = false;
        }

        // Must come after isNewOffer is set, because the kill decision depends on it.
        EvaluateDealVisibility();

        // Header height must be set before SetSize, which adds it to the section height.
        if (UIPromoSmallBadgeStateManager.Instance.NumActivePromotions > 0)
        {
            headerTransform.sizeDelta = new Vector2(headerTransform.sizeDelta.x, headerHeightWithPromo);
        }
        else
        {
            headerTransform.sizeDelta = new Vector2(headerTransform.sizeDelta.x, headerHeightWithoutPromo);
        }
        
        SetSize();

        // Guarded so a repeated OnCreate does not subscribe twice.
        if (!CustomizationDownloadsManager.Get().IsSubscribed(this))
            CustomizationDownloadsManager.Get().Subscribe(this);
    }

    /// <summary>
    /// Updates texts and re-runs Setup on existing row items without recreating them; item i gets
    /// purchase i, and items beyond the purchase count keep their previous setup.
    /// </summary>
    public override void OnRefreshData(object data)
    {
        myData = (ShopSectionData)data;
        if (myData == null){
            Debug.LogError("Refreshed with wrong data type!");
            return;
        }
        
        tfSectionName.text = LocalizationManager.Instance.GetLocaleString(myData.sectionName);
        // Skips the description when it is empty, the literal "none", or when no description text
        // is wired.
        if (myData.sectionDescription != string.Empty && myData.sectionDescription != "none" && tfSectionDescription != null)
            tfSectionDescription.text = LocalizationManager.Instance.GetLocaleString(myData.sectionDescription);
        
        for (int i = 0; i < prefabList.Count; i++){
            if (myData.purchases.Count > i){
                prefabList[i].Setup(myData.purchases[i]);
            }
        }
    }
    
    /// <summary>
    /// Only deactivates the items; they stay in both lists so OnShow can re-enable them.
    /// </summary>
    public override void OnHide()
    {
        foreach (UIShopPurchaseItem item in prefabList){
            item.gameObject.SetActive(false);
        }
        
        for (int i = 0; i < specialOfferInstantiated.Count; i++){
                specialOfferInstantiated[i].gameObject.SetActive(false);
        }
        isShown = false;
    }
    
    /// <summary>
    /// Phase 0 builds free coins, 1 the free reward, 2 the ball deal and 3 the special-offer cards;
    /// phase 3 returns true, every other phase returns false, and phases past 3 create nothing.
    /// </summary>
    public override bool OnInstantiate(int phase)
    {
        // each phase is an instance of a prefab
        // the callback tells the coro to not continue instantiating and restart the process next frame
        // this is to not stall the code in case there are too many iterations (purchases) to do in the same loop

        UIShopPurchaseItem instance = null;
        switch (phase){
            case 0:
            {
                instance = Instantiate(FreeCoinItemPrefab, childContainer, false);
                instance.Setup(null);    
                break;
            }
            case 1:
            {
                instance = Instantiate(FreeRewardItemPrefab, childContainer, false);
                instance.Setup(null);
                break;
            }
            case 2:
            {
                // The product is built from the offer's first item, so the offer needs at least
                // one item.
                DailyOffer currOffer = DailyDealsManager.Instance.GetCurrentOfferById(DEAL_ID);
                ProductData currProd = new ProductData();
                currProd.id = currOffer.offerData.items[0].productId.ToString();
                currProd.productId = currOffer.offerData.items[0].productId;
                currProd.amount = currOffer.GetQuantity();
                currProd.price = currOffer.GetPrice();
                currProd.currency = currOffer.GetCurrency();
                    
                instance = Instantiate(ShopDealItemPrefab, childContainer, false);
                // The phase value 2 is passed as the item index, the same index OnDealCardUpdated
                // uses when it refreshes this item.
                instance.GetComponent<UIShopBallItem>().SetupDeal(phase, currProd,currOffer.GetCanBeBought(),currOffer.GetPrice(), currOffer.GetCurrency(),false,true);
                instance.GetComponent<UIShopBallItem>().SetForNewDeal(DEAL_ID);
                break;
            }
            
            case 3:
            {
                // Cards go into specialOfferInstantiated, not prefabList, and are positioned
                // inside InstantiateDailyOffer.
                if (FootballDailyDealsManager.GetInstance.AreSpecialOffersAvailable())
                {
                    InstantiateDailyOffer(false);
                }
                return true;
            }
            default:
                break;
        }

        // position
        if (instance != null)
        {
            // Instances start inactive; OnShow activates them one per phase.
            prefabList.Add(instance);
            instance.gameObject.SetActive(false);
            RectTransform instanceRectTransform = instance.GetComponent<RectTransform>();
            // phase / maxCols is already integer division, so rounding changes nothing; phases 0
            // to 2 give row 0 and col equal to phase.
            int row = Mathf.RoundToInt(phase / maxCols);
            int col = phase - row * maxCols;
            if (!FootballDailyDealsManager.GetInstance.AreSpecialOffersAvailable() || shouldKillDeal )
            {
                // Fake an offset to avoid temp no offers badge to cover the first item
                offerYoffset = -30f;
            }
            // With offerYoffset 200 and spacing.y 45 an item sits at y = -245; with the -30
            // override it sits at y = -15.
            float finalPosY = -(offerYoffset + spacing.y);
            // invertedCol is 1 - col, so phase 0 lands one column left at x = -(width + 14), phase
            // 1 at x = 0 and phase 2 one column right.
            int invertedCol = 2 - (col + 1);
            float finalPosX = -(invertedCol) * (elementSize.x + spacing.x);
            instanceRectTransform.anchoredPosition = new Vector2(finalPosX, finalPosY);
        }
        
        return false;
    }
    
    /// <summary>
    /// Called once per phase: phase 0 also activates every special-offer card, and each phase
    /// activates prefabList[phase]. Returns true for the last row item or any phase past the list.
    /// </summary>
    public override bool OnShow(int phase = 0)
    {
        isShown = true;
        bool endProcess = true;
        if (phase == 0)
        {
            for (int i = 0; i < specialOfferInstantiated.Count; i++)
            {
                specialOfferInstantiated[i].gameObject.SetActive(true);
                if (isNewOffer)
                    specialOfferInstantiated[i].GetReadyForAnimation();
                else
                    specialOfferInstantiated[i].AssertNoAnimation();
            }
        }
        
        if (phase < prefabList.Count)
        {
            prefabList[phase].gameObject.SetActive(true);
            if (isNewOffer)
                prefabList[phase].GetReadyForAnimation();
            else
                prefabList[phase].AssertNoAnimation();
            
            if (phase == prefabList.Count-1)
                endProcess = true;
            else
                endProcess = false;
        }

        // Entrances start only on the final call and only for a new deal; saving the generation
        // timestamp records the deal as seen for this player.
        bool shouldAnimate = endProcess && isNewOffer;
        if (shouldAnimate)
        {            
               DailyDealsManager.Get().SaveCurrentDealsGenerationTimestamp(PlayerData.Instance.userData.id);
               
               // Cards enter 0.3 s apart, and row items wait an extra 0.8 s when any card exists:
               // two cards and three items give 0.3, 0.6, then 1.1, 1.4, 1.7.
               int initCounter = specialOfferInstantiated.Count;
               for (int i = 0; i < initCounter ; i++)
               {
                   specialOfferInstantiated[i].AnimateEntrance(0.3f * (i+1));
               }
               
               for (int i = 0; i < prefabList.Count; i++)
               {
                   prefabList[i].AnimateEntrance((initCounter > 0 ?  0.8f : 0f) + 0.3f *(i+1));
               }
               
               // Cleared so a later OnShow after OnHide does not replay the entrance.
               isNewOffer = false;
        }

        return endProcess;
    }
    
    public override void OnScroll(float @from, float to)
    {
    }
    
	/// <summary>
	/// Passes the free-coins answer to every free-coins item in the row.
	/// </summary>
	public void OnFreeCoinsResponse()
	{
		for (var i = 0; i < prefabList.Count; i++)
		{
			var element = prefabList[i] as UIShopFreeCoins;
			if (element != null)
			{
				element.OnFreeCoinsReceived();
			}
		}
	}
	
	/// <summary>
	/// Acts only on the first free-reward item; on failure it resets that item's status instead of
	/// granting the reward.
	/// </summary>
	public void OnFreeRewardResponse(bool success)
	{
		UIShopFreeReward targetItem = null;
		for (var i = 0; i < prefabList.Count; i++)
		{
			targetItem = prefabList[i] as UIShopFreeReward;
			if (targetItem != null)
			{
				break;
			}
		}
        
		if (targetItem != null)
		{
			if (success)
			{
				targetItem.OnRewardReceived();
			}
			else
			{
				targetItem.SetupStatus();
			}
		}
	}
    
	public void FreeRewardItemUpdate()
	{
		for (var i = 0; i < prefabList.Count; i++)
		{
			var element = prefabList[i] as UIShopFreeReward;
			if (element != null)
			{
				element.SetupStatus();
			}
		}
	}

	/// <summary>
	/// False before OnCreate and whenever no card was built, including when the deal is killed.
	/// </summary>
	public bool AreSpecialOfferInstantiated()
	{
		return specialOfferInstantiated != null && specialOfferInstantiated.Count > 0;
	}

	/// <summary>
	/// Redraws the countdown every frame while shown, except while a waiting message is displayed.
	/// </summary>
	public void Update()
	{
		if (isShown && !waitingForUpdate)
		{
			SetTimeLeft();
		}
	}

    
	#region private methods

	/// <summary>
	/// A new deal is suppressed whenever a promotion is active; a deal already seen keeps the
	/// killed state InstantiateDailyOffer saved for this player.
	/// </summary>
	private void EvaluateDealVisibility()
	{
		if (isNewOffer)
		{
			shouldKillDeal = UIPromoSmallBadgeStateManager.Instance.NumActivePromotions > 0;
		}
		else
		{
			shouldKillDeal = DailyDealsManager.Instance.IsDealKilled(PlayerData.Instance.userData.id);
		}
	}

	/// <summary>
	/// Rebuilds the cards from the manager's current special offers. When the deal is killed it
	/// only saves that state and returns, leaving any existing cards in place.
	/// </summary>
	private void InstantiateDailyOffer(bool animateEntrance = false)
	{
        int typeCounter = 0;
        
		if (shouldKillDeal)
		{
			DailyDealsManager.Instance.SaveCurrentDealsAsKilled(PlayerData.Instance.userData.id);
			return;
		}
   
		if (specialOfferInstantiated != null)
		{
			for (int i = 0; i < specialOfferInstantiated.Count; i++)
			{
				GameObject instance = specialOfferInstantiated[i].gameObject;
				Destroy(instance);
			}
			specialOfferInstantiated.Clear();
		}
		
		// An animated rebuild records the deal as seen and clears isNewOffer, so a later OnShow
		// does not animate again.
		if (animateEntrance)
		{
			DailyDealsManager.Get().SaveCurrentDealsGenerationTimestamp(PlayerData.Instance.userData.id);
			isNewOffer = false;
		}

        foreach (DailyOffer currOffer in DailyDealsManager.Instance.GetSpecialOffers())
		{
            GameObject newSpecialOffer;
            UIDailyDealsOfferItem newSpecialOfferItem;
            RectTransform rectTransform;
            
            // A big offer takes the centre and ends the loop, so offers listed after it are not
            // placed.
            if (currOffer.offerData.OfferType == DailyDealType.SPECIAL_OFFER_BIG)
            {
                newSpecialOffer = GameObject.Instantiate(DailyDealsManager.Instance.DailyDealsOfferPrefab[0], childContainer, false);
                newSpecialOfferItem = newSpecialOffer.GetComponent<UIDailyDealsOfferItem>();
                newSpecialOfferItem.SetupDeal(currOffer, false, true);
                specialOfferInstantiated.Add(newSpecialOfferItem);
                rectTransform = newSpecialOffer.GetComponent<RectTransform>();
                rectTransform.anchoredPosition = new Vector2(0,bigOffersYOffset);
                // Delays use typeCounter, the number of small cards placed so far.
                if (animateEntrance)
                {
                    newSpecialOfferItem.GetReadyForAnimation();
                    newSpecialOfferItem.AnimateEntrance(0.3f * (typeCounter+1));
                }	
                break;
            }

            // Small cards sit either side of the centre: with a card width of 300 the first goes
            // to x = -156 and every later one to x = 156.
            if (currOffer.offerData.OfferType == DailyDealType.SPECIAL_OFFER_SMALL)
            {
                newSpecialOffer = GameObject.Instantiate(DailyDealsManager.Instance.DailyDealsOfferPrefab[1], childContainer, false);
                newSpecialOfferItem = newSpecialOffer.GetComponent<UIDailyDealsOfferItem>();
                newSpecialOfferItem.SetupDeal(currOffer, false, true);
                specialOfferInstantiated.Add(newSpecialOfferItem);
                rectTransform = newSpecialOffer.GetComponent<RectTransform>();
                float x = 0f;
                if (typeCounter == 0)
                { // left
                    x = -(rectTransform.sizeDelta.x * 0.5f + mediumOffeserSpacing.x);
                }
                else // right
                {
                    x = rectTransform.sizeDelta.x * 0.5f + mediumOffeserSpacing.x;
                }
                rectTransform.anchoredPosition = new Vector2(x, bigOffersYOffset);
                if (animateEntrance)
                {
                    newSpecialOfferItem.GetReadyForAnimation();
                    newSpecialOfferItem.AnimateEntrance(0.3f * (typeCounter + 1));
                }
                typeCounter++;
            }
		}
		
		// When no card ended up built, special offers are removed from the analytics event.
		if (!AreSpecialOfferInstantiated())
		{
			SoccerAnalyticsEvents.Instance.RemoveSpecialOffersFromGoliathEvent();
		}
	}

    /// <summary>
    /// Sets the section height from one row plus header, title, footer, description and, when cards
    /// show, the big card height and a gap. Item 300, header 20, title 60, footer 40, description
    /// 30 and card 200 give 300 + 150 + 245 = 695.
    /// </summary>
    private void SetSize()
    {
        myRectTransform = GetComponent<RectTransform>();
        RectTransform prefabTransform = ShopDealItemPrefab.GetComponent<RectTransform>();
        elementSize = prefabTransform.sizeDelta;
        // rows is fixed at 1, so (height + spacing.y) * rows - spacing.y reduces to the item
        // height.
        int rows = 1;
       
        // adding special offers
        if (FootballDailyDealsManager.GetInstance.AreSpecialOffersAvailable() && !shouldKillDeal)
        {
			// The big card prefab's height is reserved even when only small cards appear.
			GameObject refObject = DailyDealsManager.Instance.DailyDealsOfferPrefab[0];
	        if (refObject != null)
	        {
		        offerYoffset = refObject.GetComponent<RectTransform>().sizeDelta.y;
	        }
        }
        else
        {
           offerYoffset = 0;
        }

        myRectTransform.sizeDelta = new Vector2(
            myRectTransform.sizeDelta.x,
            (prefabTransform.sizeDelta.y + spacing.y) * rows - spacing.y + headerTransform.sizeDelta.y + titleTransform.sizeDelta.y +
            footerTransform.sizeDelta.y + descriptionTransform.sizeDelta.y +
            (offerYoffset > 0 ? offerYoffset + spacing.y : 0)
        );
    }
    
    /// <summary>
    /// The shown time runs 4 seconds behind the manager's remaining time and stops at 0, so 10 s
    /// left shows 6 s; under 5 s the child canvas group, when present, stops taking input.
    /// </summary>
    private void SetTimeLeft()
	{
    	float currentRemainingTime = DailyDealsManager.Get().GetThisDealRemainingTime();
		tfUpdatingDeals.text = LocalizationManager.Instance.GetLocaleString ("shop_deals_subtitle");
		tfCountDown.text = UIRoot.SecondsToTimeString(Mathf.Max(0f, currentRemainingTime - 4 ));
		
		if (currentRemainingTime < 5f && childCanvasGroup!= null){
			childCanvasGroup.interactable = false;
			childCanvasGroup.blocksRaycasts = false;
		}
	}
        
    /// <summary>
    /// Destroys every object this section created and drops both subscriptions; the null checks
    /// cover lists never created and managers already gone.
    /// </summary>
    public override void OnDestroy()
    {
        if (prefabList != null)
        {
            for (int i = 0; i < prefabList.Count; i++){
                GameObject instance = prefabList[i].gameObject;
                Destroy(instance);
            }
            
            prefabList.Clear();
        }

        if (specialOfferInstantiated != null)
        {
	        for (int i = 0; i < specialOfferInstantiated.Count; i++)
	        {
		        GameObject instance = specialOfferInstantiated[i].gameObject;
		        Destroy(instance);
	        }
			specialOfferInstantiated.Clear();
        }
		
        if (DailyDealsManager.Get() != null)
            DailyDealsManager.Get().Unsubscribe(this);
		
        if (CustomizationDownloadsManager.Get() != null)
            CustomizationDownloadsManager.Get().Unsubscribe(this);
    }

    #endregion

    #region ListeningToSystemEvents
    
	/// <summary>
	/// Enters the waiting state: a message replaces the countdown, ball items are marked expired,
	/// and waitingForUpdate holds Update off until OnDealsChanged.
	/// </summary>
	public void OnDealsAreEnding()
	{
		tfUpdatingDeals.text = LocalizationManager.Instance.GetLocaleString ("new_deals_coming");
		tfCountDown.text = string.Empty;
		waitingForUpdate = true;

		for (int i = 0; i < prefabList.Count; i++){
			UIShopBallItem ballItem = prefabList[i] as UIShopBallItem;
			if (ballItem != null){
				ballItem.SetAsExpired();
			}
		}
	
		UIRoot.Instance.RemoveInputBlockingPanel();
	}

	/// <summary>
	/// Clears the waiting state and returns early unless the new deal is unseen; otherwise it
	/// animates the ball item out and back in and rebuilds the cards.
	/// </summary>
	public void OnDealsChanged()
    {
        waitingForUpdate = false;
        isNewOffer = FootballDailyDealsManager.GetInstance.isDealNew(PlayerData.Instance.userData.id);
        
        if (!isNewOffer)
        {
            return;
        }

        bool specialOfferAreAvailable = FootballDailyDealsManager.GetInstance.AreSpecialOffersAvailable();
        
        for (int i = 0; i < prefabList.Count; i++)
        {
            UIShopBallItem prefabListItem = prefabList[i] as UIShopBallItem;
            if (prefabListItem != null)
            {
                prefabListItem.AnimateExitWithAnimator();
                
                // The ball item is set up again only after the delay, by EnterBallOfferDelayed,
                // which reads the offer at that moment.
                float delay = specialOfferAreAvailable ? 1.4f : 0.3f;
                StartCoroutine(EnterBallOfferDelayed(delay, prefabListItem));
            }
        }
        
        // Re-evaluated with the new isNewOffer, so an active promotion now suppresses the cards.
        EvaluateDealVisibility();
        
		// AnimateExit returns each card's exit time, and the rebuild waits for the largest one.
		if (specialOfferAreAvailable && specialOfferInstantiated.Count > 0 && !shouldKillDeal)
		{
			float maxDelay = 0f;
			for (int i = 0; i < specialOfferInstantiated.Count; i++)
			{
				float delay = specialOfferInstantiated[i].AnimateExit();
				if (delay > maxDelay)
				{
					maxDelay = delay;
				}
			}
			StartCoroutine(EnterOfferDelayed(maxDelay));
		}

        // Offers exist but no card is built: shows a pending message and holds the countdown until
        // the next OnDealsChanged.
        if (FootballDailyDealsManager.GetInstance.AreSpecialOffersAvailable() 
                && specialOfferInstantiated.Count == 0 && !shouldKillDeal)
        {
            tfUpdatingDeals.text = LocalizationManager.Instance.GetLocaleString ("deals_new_offer_coming");
            tfCountDown.text = string.Empty;
            waitingForUpdate = true;
        }
        
        if (SoccerAnalyticsEvents.Instance != null)
        {
            SoccerAnalyticsEvents.Instance.OnShopDealsChanged();
        }
    }

    /// <summary>
    /// Ignores other ids; for the daily deal it updates only the first ball item in the row.
    /// </summary>
    public void OnDealCardUpdated(string id, DailyOffer card)
    {
        if (id != DEAL_ID)
        {
            return;
        }

        DailyOffer data = card;
        ProductData currProd = new ProductData();
        currProd.id = data.offerData.items[0].productId.ToString();
        currProd.productId = data.offerData.items[0].productId;
        currProd.amount = data.GetQuantity();
        currProd.price = data.GetPrice();
        currProd.currency = data.GetCurrency();

        for (int i = 0; i < prefabList.Count; i++)
        {
            UIShopBallItem ballItem = prefabList[i] as UIShopBallItem;
            if (ballItem != null)
            {
                // Sold-out is set only on the change from buyable to not buyable.
                if (ballItem.buyable && !data.GetCanBeBought())
                {
                    ballItem.SetAsSoldOut();
                }
                ballItem.SetupDeal(2, currProd, data.GetCanBeBought(), data.GetPrice(), data.GetCurrency(), false, true);
                ballItem.GetComponent<UIShopBallItem>().SetForNewDeal(DEAL_ID);
                break;
            }
        }
    }
    
    /// <summary>
    /// Rebuilds the cards with entrance animation once the exit delay has passed.
    /// </summary>
    private IEnumerator EnterOfferDelayed(float delay)
    {
        yield return new WaitForSeconds(delay);
        InstantiateDailyOffer(true);
    }
    
    /// <summary>
    /// Reads the offer when the delay ends rather than when it was scheduled, so the item shows the
    /// deal current at that time.
    /// </summary>
    private IEnumerator EnterBallOfferDelayed(float delay, UIShopBallItem ballItem)
    {
        yield return new WaitForSeconds(delay);
        DailyOffer data = DailyDealsManager.Instance.GetCurrentOfferById(DEAL_ID);
        ProductData currProd = new ProductData();
        currProd.id = data.offerData.items[0].productId.ToString();
        currProd.productId = data.offerData.items[0].productId;
        currProd.amount = data.GetQuantity();
        currProd.price = data.GetPrice();
        currProd.currency = data.GetCurrency();
        ballItem.SetupDeal(3, currProd, data.GetCanBeBought(), data.GetPrice(), data.GetCurrency(), false, true);
        ballItem.SetForNewDeal(DEAL_ID);
        
        ballItem.GetReadyForAnimation();
        ballItem.AnimateEntrance(0.1f);
    }
    
    public int GetPriority()
    {
        return 100;
    }

    /// <summary>
    /// The asset-bundle callbacks are empty except OnPackageLoadInRAMEnded.
    /// </summary>
    public void OnRequestReceived()
    {

    }
    
    public void OnPackageDownloadStarted(string packageName)
    {

    }
    
    public void OnPackageDownloadEnded(string packageName, string error)
    {

    }
    
    public void OnPackageLoadFromCacheStarted(string packageName)
    {

    }

    public void OnPackageLoadFromCacheEnded(string packageName)
    {

    }
    
    public void OnPackageLoadInRAMStarted(string packageName)
    {

    }
    
    /// <summary>
    /// Refreshes icons on every ball item whichever package finished loading.
    /// </summary>
    public void OnPackageLoadInRAMEnded(string packageName)
    {
        for (int i = 0; i < prefabList.Count; i++)
        {
            UIShopBallItem prefabListItem = prefabList[i] as UIShopBallItem;
            if (prefabListItem != null)
            {
                prefabListItem.UpdateIcon();
            }
        }
        
    }
    
    public void OnPackageUnloadFromRAM(string packageName)
    {

    }

    public void OnCurrentRequestsCompleted(bool newContentDownloaded)
    {

    }

    public void OnUpdateContentAllowed()
    {

    }

    #endregion
}
