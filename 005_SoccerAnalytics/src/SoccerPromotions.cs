/*
 * Builds this game's promotion manager on top of PromoSystemManager. It supplies configurations
 * from ConfigurationManager and creates the game-specific containers and bundle downloader. It
 * responds to the base class's lifecycle hooks (initialize, reset, restart, update, activate,
 * deactivate, purchase) by forwarding them to tier promotions, POM, the small badge manager, the
 * purchase limit and the shop carousel. It also keeps registries of promo panels, promo buttons
 * and badge controllers keyed by offer id, which the UI fills and unloads. A new user's session
 * can defer initialization until its state arrives, through
 * DeferPromotionEventsToInitializationEnd and then OnSessionStateReceived.
 */
using Mit_PromotionSystem;
using Mit_PromotionSystem.Carousel;
using Mit_PromotionSystem.FoundationData;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoccerPromotions : PromoSystemManager
{
	#region Singleton

	public static SoccerPromotions Instance
	{
		// Casts the base class's static instance. This gives null when no instance is set, and
		// throws when the instance is a different subclass.
		get { return (SoccerPromotions)PromoSystemManager.instance; }
	}

	#endregion Singleton

	// The carousel that manages the items to be shown on the shop page
	private Carousel carousel_shop;

	// A cache to hold extra promo data to avoid parsing configuration very often
	private PromoExtraData promoExtraData = new PromoExtraData();

    // Limit how many promos can be active at the same time
    private PromoPurchaseLimit promoPurchaseLimit = new PromoPurchaseLimit();
    /// <summary>
    /// Shared tracker that is told about resets, initialization end, deactivations and successful
    /// purchases by the methods below.
    /// </summary>
    public PromoPurchaseLimit PromoPurchaseLimit { get { return promoPurchaseLimit; } }

	/// <summary>
	/// Gets the promo extra data containing information regarding timers/triggers/cooldowns for a promo.
	/// </summary>
	/// <value>The promo extra data.</value>
	public PromoExtraData PromoExtraData { get { return promoExtraData; } }

	/// <summary>
	/// Set from outside through SetPomBundlesInstantiation. While it is unset, GetPomPrefab returns
	/// null.
	/// </summary>
	private SoccerPromoBundlesInstantiation_Pom pomBundlesInstantiation;

	/// <summary>
	/// Set by DeferPromotionEventsToInitializationEnd and cleared by OnSessionStateReceived, so
	/// Initialize runs once for each deferral.
	/// </summary>
	private bool initializationPending = false;

	public void SetPomBundlesInstantiation(SoccerPromoBundlesInstantiation_Pom pomBundlesInstantiation)
	{
		this.pomBundlesInstantiation = pomBundlesInstantiation;
	}

	public GameObject GetPomPrefab(string promoId)
    {
		if(pomBundlesInstantiation != null)
        {
			return pomBundlesInstantiation.GetPrefab(promoId);
        }
		return null;
    }

    #region - Public Promo Methods

	/// <summary>
	/// Obtains the carousel for the shop page
	/// </summary>
	/// <returns>The carousel of the shop page.</returns>
	public Carousel GetCarousel_Shop()
	{
		return carousel_shop;
	}

    public void OnPromoBundleDownloaded(string promoSystemId, string bundleId, GameObject dataPrefab)
	{
		// A download without a prefab is ignored entirely, so none of the listeners below hear
		// about it.
		if (dataPrefab == null)
		{
			return;
		}
		
		if (SoccerTierPromotions.Instance != null)
		{
			SoccerTierPromotions.Instance.OnPromoBundleDownloaded(bundleId);
		}

		if (SoccerPom.Instance != null)
		{
			SoccerPom.Instance.OnPromoBundleDownloaded(bundleId);
		}

		if (bundlesDownloader != null)
		{
			bundlesDownloader.OnBundleDownloaded(promoSystemId, bundleId, dataPrefab);
		}
	}

    /// <summary>
    /// Checks if the bundle of a specific promo is downloaded via MC Promotion System.
    /// </summary>
    /// <param name="promoSystemId">promo system id</param>
    /// <param name="promoId">promo id</param>
    /// <returns>true if bundle is available, false otherwise </returns>
    public bool IsBundleAvailable(string promoSystemId, string promoId)
    {
        string bundleId = GetBundleIdForPromo(promoSystemId, promoId);

        // False when the promo has no bundle id or no downloader exists.
        if (string.IsNullOrEmpty(bundleId) || bundlesDownloader == null) return false;

        return bundlesDownloader.IsBundleAvailable(promoSystemId, bundleId);
    }

    public void OnAbTestData(List<soccer.abtest_registration> abtests)
    {
        // Every container drops its current AB tests and receives the full new list. This overload
        // does not check abtests or containers for null.
        foreach (var containerEntry in containers)
        {
            containerEntry.Value.ClearAbTests();
            foreach (var abtest in abtests)
            {
                containerEntry.Value.AddAbTest(abtest.test_id, abtest.test_group);
            }
        }
    }

    public void OnAbTestData(Dictionary<string, string> abtests)
    {
        // Unlike the list overload, empty or missing input returns early and leaves each
        // container's current AB tests in place instead of clearing them.
        if (abtests == null || abtests.Count <= 0 || containers == null || containers.Count <= 0)
        {
            return;
        }
        foreach (var containerEntry in containers)
        {
            containerEntry.Value.ClearAbTests();
            foreach (var abTest in abtests)
            {
                containerEntry.Value.AddAbTest(abTest.Key, abTest.Value);
            }
        }
    }

    public void TriggerAbTestEvents()
    {
        // With no server connection no AB test events are raised at all.
        if (!ServerConnection.Instance.IsConnected())
        {
            return;
        }

        foreach (var containerEntry in containers)
        {
            containerEntry.Value.TriggerAbTestEvents();
        }
    }

    /// <summary>
    /// Called when a new user's session starts: the promotion system is rebuilt for that user by
    /// OnSessionStateReceived, before the session's promotion events are triggered.
    /// </summary>
    public void DeferPromotionEventsToInitializationEnd()
    {
        initializationPending = true;
    }

    /// <summary>
    /// A previous user's promo panels are dropped before the system is built for the new user.
    /// </summary>
    public void OnSessionStateReceived(bool wasPrevUserEmpty)
    {
        // A previous user's panels are unloaded only when there was a previous user.
        if (!wasPrevUserEmpty)
        {
            UnloadAllPromoPanel();
        }

        // Initialize runs here only if a deferral was requested. Otherwise, receiving session
        // state does not rebuild the system.
        if (initializationPending)
        {
            initializationPending = false;
            Initialize();
        }
    }

    public void OnAllPurchasesCompleted(string promoId)
    {
        if (string.IsNullOrEmpty(promoId))
        {
            return;
        }

        // The "$" is replaced by the upper-cased promo id, so "summer" raises
        // "SUMMER_ALL_PURCHASES_COMPLETED".
        string promoEvent = "$_ALL_PURCHASES_COMPLETED".Replace("$", promoId.ToUpper());
        TriggerPromotionEvent(promoEvent);
    }

    #endregion

    protected override List<RawConfigurationData> GetConfigurations()
    {
        List<RawConfigurationData> result = new List<RawConfigurationData>();
        // One raw configuration per promo system entry, using the entry's key as its id and its
        // latest data string as the content.
        foreach (KeyValuePair<string, ConfigurationManager.PromoSystemData> iter in ConfigurationManager.Instance.GetMcPromoSystemData())
        {
            result.Add(new RawConfigurationData(iter.Key, iter.Value.LatestDataString));
        }
        return result;
    }

    protected override PromoBundlesDownloader CreateBundlesDownloader()
    {
        return new SoccerPromoBundlesDownloader();
    }

    protected override void OnInitializationBegin()
	{
		// A new carousel is created on each initialization, dropping the items of the previous
		// one. Methods that use carousel_shop directly expect this to have run.
		carousel_shop = new Carousel();
	}

    protected override void OnInitializationEnd()
    {
        if (SoccerTierPromotions.Instance != null)
        {
            SoccerTierPromotions.Instance.OnPromoSystemInitialized();
        }
        // Re-analize what each promotion wants
        promoPurchaseLimit.OnInitializationEnd();
    }

    protected override PromoSystemContainer CreatePromoSystemContainer(RawConfigurationData configuration)
	{
		return new SoccerPromoSystemContainer(configuration, this, bundlesDownloader);
	}

	protected override void OnContainersResetBegin()
	{
        // Each listener is notified only if its instance exists. The purchase limit is always
        // reset.
        if (SoccerTierPromotions.Instance != null)
        {
            SoccerTierPromotions.Instance.OnPromoSystemReset();
        }
        if (SoccerPom.Instance != null)
        {
            SoccerPom.Instance.OnPromoSystemReset();
        }
        if (UIPromoSmallBadgeStateManager.Instance != null)
        {
            UIPromoSmallBadgeStateManager.Instance.OnPromoSystemReset();
        }

        promoPurchaseLimit.OnPromoSystemReset();
    }

    protected override void OnContainersResetDone()
	{
		carousel_shop.Reset();
	}

	/// <summary>
	/// AB test data is pushed to the rebuilt containers before their AB test events are raised, so
	/// the events see the current groups.
	/// </summary>
	protected override void OnContainersRestartDone()
	{
        // As new containers are generated from the new copy of config (probably) with
        // new abtest data, let's refresh ab test data in the containers
        if (SoccerABTests.Instance != null)
        {
            OnAbTestData(SoccerABTests.Instance.GetCurrentAbTests());
        }

        // And let's raise associated events
        TriggerAbTestEvents();
	}

	protected override void OnContainersUpdated()
	{
		// Advances the carousel's timers by the frame's elapsed time.
		carousel_shop.Update(Time.deltaTime);
	}

	protected override void OnPromoActivated(string promoSystemId, string promoId)
	{
        // Unlike deactivation, these calls do not check whether the instances exist.
        SoccerStoreChanges.Instance.RefreshReplacements();
        SoccerTierPromotions.Instance.OnPromoActivated(promoId);
		SoccerPom.Instance.OnPromoActivated(promoSystemId, promoId);
        UIPromoSmallBadgeStateManager.Instance.OnPromoActivation(promoId);
	}

	protected override void OnPromoDeactivated(string promoSystemId, string promoId)
	{
        SoccerStoreChanges.Instance.RefreshReplacements();

		// The promo's carousel item and purchase-limit entry are removed, and a registered panel
		// is told the offer ended. The small badge manager is notified only if it exists.
		carousel_shop.RemoveItem(promoId);

		promoPurchaseLimit.OnPromoDeactivated(promoId);

        // Promo Panel
        if (promoPanelsByOfferID.ContainsKey(promoId))
        {
            promoPanelsByOfferID[promoId].OnOfferDeactivated();
        }

		SoccerPom.Instance.OnPromoDeactivated(promoSystemId,promoId);

        if (UIPromoSmallBadgeStateManager.Instance != null)
        {
            UIPromoSmallBadgeStateManager.Instance.OnPromoDeactivation(promoId);
        }
    }

	/// <summary>
	/// A panel can be shown only for an offer id that has a panel registered through AddPromoPanel.
	/// </summary>
	protected override bool CanShowPromoPanel(string promoId)
    {
        return promoPanelsByOfferID.ContainsKey(promoId);        
    }

	protected override void TriggerPromoPanel(string promoId)
    {
        if (promoPanelsByOfferID.ContainsKey(promoId))
        {
            promoPanelsByOfferID[promoId].OnShow();
        }
    }

    protected override void HandlePurchaseFinished(string productId, bool success)
	{
		// The shop section hears about every purchase result, but POM hears only about successful
		// ones.
		if(shopSection != null)
        {
			shopSection.OnPurchaseFinished(productId, success);
        }

		if(success)
        {
			SoccerPom.Instance.OnPurchaseFinished(productId);
		}
	}

	#region Shop Badges

	/// <summary>
	/// Only one shop section is held at a time. While none is registered, the ShopBadge methods do
	/// nothing.
	/// </summary>
	private UIShopOfferSection shopSection = null;

	public void RegisterShopOfferSection(UIShopOfferSection shopSection)
	{
		this.shopSection = shopSection;
	}

	public void UnregisterShopOfferSection()
	{
		shopSection = null;
	}

	public void ShopBadge_ShowBadge(string offerId, bool advanceForward)
	{
		if(shopSection != null)
        {
			shopSection.ShowBadge(offerId, advanceForward);
        }
	}

	public void ShopBadge_TriggerBadgeExitAnimation(string offerId, bool advanceForward)
    {
		if(shopSection != null)
        {
			shopSection.TriggerBadgeExitAnimation(offerId, advanceForward);
        }
    }

	public void ShopBadge_HideBadge(string offerId)
	{
		if(shopSection != null)
        {
			shopSection.HideBadge(offerId);
        }
	}

	#endregion

	#region Carousel

	/// <summary>
	/// These three calls act only on the carousel's current item, and do nothing when there is
	/// none.
	/// </summary>
	public void ResetCarouselItemTimer()
	{
		if(carousel_shop.CurrentItem != null)
        {
			carousel_shop.CurrentItem.ResetLogic();
        }
	}

	public void PauseCarouselItemTimer()
	{
		if(carousel_shop.CurrentItem != null)
        {
			carousel_shop.CurrentItem.PauseLogic();
        }
	}

	public void ResumeCarouselItemTimer()
	{
		if(carousel_shop.CurrentItem != null)
        {
			carousel_shop.CurrentItem.ResumeLogic();
        }
	}

	#endregion

	#region GUI Show from promotions loggic trigger on enter / exit shop etc..

	// These are instantiated right after the UIGameMode for the shop gets instantiated
	private List<UIPromoBadgeController> promoBadgeControllerList = new List<UIPromoBadgeController>();

	public List<UIPromoBadgeController> GetPromoBadgeControllerList()
	{
		return promoBadgeControllerList;
	}

	/// <summary>
	/// The same controller can be added more than once. Being in this list is what
	/// IsPromoBadgeControllerEnabled reports as enabled.
	/// </summary>
	public void RegisterPromoBadgeController(UIPromoBadgeController promoBadgeController)
	{
		promoBadgeControllerList.Add(promoBadgeController);
	}

	public bool IsPromoBadgeControllerEnabled(UIPromoBadgeController promoBadgeController)
	{
		return promoBadgeControllerList.Contains(promoBadgeController);
	}

	// Dictionaries offer-ids and promo-panels
	private Dictionary<string, McPromoPanelInterface> promoPanelsByOfferID = new Dictionary<string, McPromoPanelInterface>();
	/// <summary>
	/// Several buttons can be registered per offer id, while panels allow only one.
	/// </summary>
	private Dictionary<string, List<McPromoBtnInterface>> promoBtnsByOfferID = new Dictionary<string, List<McPromoBtnInterface>>();

	/// <summary>
	/// <para>In the UI shop all the enter stuff is triggered by activating/deactivating the gameobject,</para>
	/// <para>but the exit stuff is handled by an exit trigger component that attends to the
	/// OnFinishedExitingShop notification, through this method for now</para>
	/// </summary>
	public void OnEnteringShop()
	{
        SoccerTierPromotions.Instance.OnShopEnter();
		SoccerPom.Instance.OnShopEnter();
    }

	/// <summary>
	/// Through this call, the exiting animation of the shop (in a way forcing end) triggers the removal of
	/// all the promo panels
	/// </summary>
	public void OnExitingShop()
	{
		SoccerPom.Instance.OnShopExit();
    }

	public void OnLeavingShop()
	{
	}

	/// <summary>
	/// A second panel for the same offer replaces the first one without calling OnUnloadBundle on
	/// it.
	/// </summary>
	public void AddPromoPanel(string offerId, McPromoPanelInterface promoPanel)
    {
		if (!promoPanelsByOfferID.ContainsKey(offerId))
        {
			promoPanelsByOfferID.Add(offerId, promoPanel);
		}
		else
        {
			promoPanelsByOfferID[offerId] = promoPanel;
		}
	}


	public void UnloadPromoPanel(string offerId)
    {
		if (promoPanelsByOfferID.ContainsKey(offerId))
        {
			// The panel unloads its bundle before it is removed from the registry.
			promoPanelsByOfferID[offerId].OnUnloadBundle();
			promoPanelsByOfferID[offerId] = null;
			promoPanelsByOfferID.Remove(offerId);
		}
	}

	public void UnloadAllPromoPanel()
    {
		foreach (var panel in promoPanelsByOfferID)
        {
			// Null panels are skipped, and the whole registry is then cleared.
			if(panel.Value != null)
            {
				panel.Value.OnUnloadBundle();
			}
        }	
		promoPanelsByOfferID.Clear();
	}

	public void AddPromoButton(string offerId, McPromoBtnInterface promoButton)
	{
		if(!promoBtnsByOfferID.ContainsKey(offerId))
        {
			promoBtnsByOfferID.Add(offerId, new List<McPromoBtnInterface>());
        }

		promoBtnsByOfferID[offerId].Add(promoButton);
	}

	public void UnloadPromoButton(string offerId)
	{
		if (promoBtnsByOfferID.ContainsKey(offerId))
		{
			// Every button for the offer unloads its bundle, and the offer's whole list is then
			// dropped.
			for (int count = promoBtnsByOfferID[offerId].Count, i = 0; i < count; i++)
			{
				promoBtnsByOfferID[offerId][i].OnUnloadBundle();
				promoBtnsByOfferID[offerId][i] = null;
			}
			promoBtnsByOfferID.Remove(offerId);
		}
	}

	public void CreateCarouselItemForBadge(string promoSytstemId, string promoId, GameObject bigBadgePrefab,
	                                       GameObject gfxPrefab)
	{
		// Priority and cooldown stay 0 when no container matches the promo system id. Otherwise
		// GetBadgeInfo fills them.
		int priority = 0;
		float cooldown = 0;

		if (containers.ContainsKey(promoSytstemId))
		{
			containers[promoSytstemId].GetBadgeInfo (promoId, ref priority, ref cooldown);
		}

		// A carousel item is created only when a big badge prefab is given, but the small badge
		// manager is told about the activation either way.
		if (bigBadgePrefab != null)
		{  // New Badge
			AddItemToCarousel_Shop(promoId, priority, cooldown, bigBadgePrefab, gfxPrefab);
		}

		if(UIPromoSmallBadgeStateManager.Instance != null)
		{
		    UIPromoSmallBadgeStateManager.Instance.OnPromoActivation(promoId);
		}
    }

    private void AddItemToCarousel_Shop(string promoId, int priority, float cooldown, GameObject bigBadgePrefab, GameObject gfxPrefab)
	{
		// The carousel is set as the item's deactivation listener, and it is refreshed after the
		// add. The shop section then rebuilds its navigation items to include the new badge.
		CarouselItem carouselItem = new SoccerPromoCarouselItem_Shop(promoId, priority, cooldown, carousel_shop,
		                                                            bigBadgePrefab, gfxPrefab);
		carouselItem.SetDeactivationListener(carousel_shop);
		carousel_shop.AddItem(carouselItem);
		carousel_shop.Refresh();

		if (shopSection != null)
        {
			shopSection.RefreshSectionNavigationItems();
		}
	}

	#endregion

	#region Promo based GO change

	/// <summary>
	/// Counts distinct promo ids across the carousel's presentable items, the active store
	/// replacements and the active POM promo. For example, carousel {A,B}, replacements {B,C} and
	/// POM A give 3.
	/// </summary>
	public int GetCountOfVisiblePromos()
	{
		// Carousel
		List<string> list = new List<string>();
		if (carousel_shop != null)
		{
			List<CarouselItem> carouselItems = carousel_shop.GetPresentableItems();
			foreach (var carouselItem in carouselItems)
			{
				list.Add(carouselItem.ItemId);
			}
		}

		// Store Promos
		Dictionary<string, Dictionary<string, string>> active_cp_replacements_by_promoid_itemid = GetActiveStoreReplacementsByPromoId();
		foreach (var entry in active_cp_replacements_by_promoid_itemid)
		{
			if (!list.Contains(entry.Key))
			{
				list.Add(entry.Key);
			}
		}

		// POM
		if(SoccerPom.Instance != null && SoccerPom.Instance.ExistsActivePromo)
        {
			string pomPromoId = SoccerPom.Instance.GetActivePromoId();
			if(!list.Contains(pomPromoId))
            {
				list.Add(pomPromoId);
			}
        }
		
		return list.Count;
	}

	public List<string> GetActiveCommonPromos()
	{
		List<string> list = new List<string>();

		// Check store changes
		List<string> idsWithStoreChange = SoccerStoreChanges.Instance.GetPromoIdsWithStoreChangesForOfficialKits();

		// Keeps the active promos that have no official-kit store change and are not excluded by
		// IsPomOrNoBubblePromo.
		foreach(var entry in GetAllActivePromoIds())
        {
			if(!idsWithStoreChange.Contains(entry) && !IsPomOrNoBubblePromo(entry))
            {
				list.Add(entry);
			}
        }
		
		return list;
	}

	public bool IsPomOrNoBubblePromo(string promoId)
    {
		// True when the promo is the active POM promo, when it is marked as having no new-deal
		// badge, or when it is a timeframe promo. These calls do not check the singleton instances
		// for null.
		bool isPomPromo = SoccerPom.Instance.ExistsActivePromo && SoccerPom.Instance.GetActivePromoId().Equals(promoId);
		bool noNewDealPromo = UIPromoSmallBadgeStateManager.Instance.IsNoNewDealPromo(promoId);
        bool isPromoOnlyForTimeframe = this.PromoExtraData.IsTimeframePromo(promoId);
        return isPomPromo || noNewDealPromo || isPromoOnlyForTimeframe;
    }

    #endregion Promo based GO change

    #region Promo Limit

    public void UpdatePromoPurchaseLimit(string promoId, string promoAction)
    {
        // Get order of current active action
        List<PromoDefinition.PopupAction> orderedActions = GetOrderedActions(promoId);
        for (int i = 0; i < orderedActions.Count; i++)
        {
            // Search for the active action and update the Limit with that index.
            if (orderedActions[i].Id.Equals(promoAction))
            {
                PromoPurchaseLimit.OnPromoPurchaseSuccessful(promoId, i);
                break;
            }
        }
    }

    #endregion
}
