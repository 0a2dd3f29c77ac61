/*
 * Runs the shop popup. It builds the scroller's sections from the configured shop sections,
 * handles bag purchases and leaves the shop for another page. Signal_OnShow resets the per-opening
 * flags, pauses 3D and background rendering and configures the scroller. Each exit action first
 * calls GoToPageInternal to queue a page and then ClosePopupInternal to raise the static exiting
 * flag and start the exit animation. Update then resumes rendering, pops the popup and goes to the
 * queued page. When automatic bag opening is disabled, a bag purchase is held as pending until
 * SetOpenBagAutomatically(true) is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Soccer.Lighting;
using StateManagement;

public class UIShopScrollerPage : MonoBehaviour, FooterHandlerInterface
{
	/// <summary>
	/// Passed to the scroller as its initial area and used as the analytics section name.
	/// Signal_OnShow sets it back to null, so it applies to one opening only.
	/// </summary>
	public static string areaToBeShownAtStartup = null;
	public static BagData.BagCategory SelectedBagCategory;

	/// <summary>
	/// Chooses between back and home in OnBackButtonAction and decides the footer setup in
	/// Signal_OnShow. Signal_OnHide sets it back to true.
	/// </summary>
	public static bool shopOpenedFromFooter = true;

	public GameObject footerBarGeneric = null;
	public Animator anim;
	public RectTransform currencyBarPlaceholder;
	public Button customizeButton;
	public Button playWithFriendButton;
	public UIRoyaleScroller shopScroller;
	public Text tfTitle;

	[SerializeField]
	public List<UIScrollableArea> ShopSectionsPrefabs;
	public UIScrollableArea deafultFallbackShopSection;

	[SerializeField]
	public List<UIShopPurchaseItem> ShopItemsPrefabs;
	public UIShopPurchaseItem deafultFallbackShopItem;


	public RectTransform inputBlocker;

	/// <summary>
	/// While false, OnBagBought only marks the purchase as pending. Signal_OnShow sets it to true
	/// on each opening.
	/// </summary>
	private bool openBagAutomaticallyEnabled = false;
    private bool pendingOpenBagAutomatically = false;
    /// <summary>
    /// Lets Update go to OpenBagPage even when that page is already the active one.
    /// </summary>
    private bool justBoughtBag = false;
	/// <summary>
	/// An empty string means no navigation is queued. GoToPageInternal fills it and Update consumes
	/// it.
	/// </summary>
	private string pageToGo = string.Empty;

	/// <summary>
	/// Searches the list in order by GameObject name, so the first of any duplicates wins. A null
	/// name, a null list or no match returns the fallback item.
	/// </summary>
	public UIShopPurchaseItem GetPurchaseItemPrefab(string name)
	{
		if(name == null || ShopItemsPrefabs == null)
		{
			return deafultFallbackShopItem;
		}

		for(int i = 0; i < ShopItemsPrefabs.Count; i++)
		{
			if(name.Equals(ShopItemsPrefabs[i].name))
			{
				return ShopItemsPrefabs[i];
			}
		}

		return deafultFallbackShopItem;
	}

	/// <summary>
	/// Passes only the product id on to the in-app purchase flow.
	/// </summary>
	public void OnCurrencyReleased(ProductData currentData)
	{
		SoccerInApps.Instance.PurchaseProduct(currentData.id);
	}

	/// <summary>
	/// Ignored while the popup is exiting or the device has no network. Any currency string other
	/// than "cash" is treated as gems.
	/// </summary>
	public void Signal_OnBuyBagRelease(ProductData currentData, bool forDailyDeal)
	{
		if(exiting)
		{
			return;
		}

		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			GameManager.Instance.OnNetworkNotReachable();
			return;
		}

		GameAudioManager.Instance.PlaySound("click");

        CostData.CurrencyType currencyReq = (currentData.currency == "cash") ? CostData.CurrencyType.cash : CostData.CurrencyType.gems;

		if (!PlayerData.Instance.CanAfford(currencyReq, currentData.price))
		{
			UIRoot.Instance.RemoveShopBagsDescriptionPanel();
			// A gems shortfall scrolls to the area named "Coins" and a cash shortfall to "Cash",
			// each over 0.3 seconds, and the purchase stops there.
			UIRoot.Instance.ShopScrollerPage.shopScroller.AnimateTo(currencyReq == CostData.CurrencyType.gems ? "Coins" : "Cash", 0.3f);
			return;
		}

		GameManager.Instance.BoughtAPromoBag = false;
		BagData boughtBag = ConfigurationManager.Instance.GetBagInfo(currentData.productId);
		// Set to premium first. Daily deals return before the category is assigned below, so after
		// a daily deal it stays premium.
		UIShopPopup.SelectedBagCategory = BagData.BagCategory.premium;
		// Player stock of the configured bag for the bought bag's category. For common, premium
		// and vip the switch below repeats the same lookup, while any other category leaves
		// boughtPack null.
		PlayerData.ProductInfo bagCategoryInfo = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(boughtBag.category).id);
		PlayerData.ProductInfo boughtPack = null;

		switch (boughtBag.category)
		{
			case BagData.BagCategory.common:
				boughtPack = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.common).id);
				break;
			case BagData.BagCategory.premium:
				boughtPack = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.premium).id);
				break;
			case BagData.BagCategory.vip:
				boughtPack = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.vip).id);
				break;
		}

		// Daily deals hand confirmation to the daily deals manager and skip the stock check
		// entirely.
		if(forDailyDeal)
        {
			FootballDailyDealsManager.GetInstance.OnWaitingDealConfirmed(currentData.productId);
			return;
        }

		//save how much was in stock before the purchase
		int packQuantityBefore = 0;
		if (bagCategoryInfo != null)
		{
			packQuantityBefore += bagCategoryInfo.quantity;
		}
		if (boughtPack != null)
		{
			packQuantityBefore += boughtPack.quantity;
		}
		
		UIShopPopup.SelectedBagCategory = boughtBag.category;
		// Only the zero test matters. With 0 in stock the bag is bought through GameManager. With
		// 3 in stock of a premium bag the sum is 6, and the bag page is opened through
		// OnBagBought.
		if (packQuantityBefore == 0)
		{
			GameManager.Instance.BuyBag(boughtBag.category);
		}
		else
		{
			OnBagBought();
		}
	}

	/// <summary>
	/// Performs the same open-bag-menu teardown as OnBagBought, then navigates to any page.
	/// prevPage is recorded only when the active page is not OpenBagPage, so it never points at the
	/// bag page itself.
	/// </summary>
	public void GoToPageFromSection(string pageName)
	{
        UIRoot.Instance.RemoveShopBagsDescriptionPanel();
        UIManager.Instance.ActivePage.SendMessage("IgnoreNewsFeedUrgent", SendMessageOptions.DontRequireReceiver);

        if (UIManager.Instance.ActivePage.name != "OpenBagPage")
        {
            UIOpenBagPage.prevPage = UIManager.Instance.ActivePage.name;
        }

        UIRoot.Instance.OpenBagMenu.backClose = true;
        UIRoot.Instance.OpenBagMenu.Hide();
        UIRoot.Instance.OpenBagMenu.gameObject.SetActive(false);
		GoToPageInternal(pageName);
		ClosePopupInternal();
	}

	/// <summary>
	/// Unlike GoToPageFromSection, this clears isInCareer and sets justBoughtBag, so Update
	/// navigates even if OpenBagPage is already active.
	/// </summary>
	public void OnBagBought()
    {
        if (!openBagAutomaticallyEnabled)
        {
            pendingOpenBagAutomatically = true;
            return;
        }

        pendingOpenBagAutomatically = false;

        UIRoot.Instance.RemoveShopBagsDescriptionPanel();
        UIManager.Instance.ActivePage.SendMessage("IgnoreNewsFeedUrgent", SendMessageOptions.DontRequireReceiver);

        if (UIManager.Instance.ActivePage.name != "OpenBagPage")
        {
            UIOpenBagPage.prevPage = UIManager.Instance.ActivePage.name;
        }

        UIOpenBagPage.isInCareer = false;
        UIRoot.Instance.OpenBagMenu.backClose = true;
        UIRoot.Instance.OpenBagMenu.Hide();
        UIRoot.Instance.OpenBagMenu.gameObject.SetActive(false);

        justBoughtBag = true;
        GoToPageInternal("OpenBagPage");
        ClosePopupInternal();
    }

    /// <summary>
    /// Enabling the flag immediately replays a purchase that arrived while it was disabled.
    /// </summary>
    public void SetOpenBagAutomatically(bool enabled)
    {
        openBagAutomaticallyEnabled = enabled;
        if (enabled && pendingOpenBagAutomatically)
        {
            OnBagBought();
        }
    }

    /// <summary>
    /// The first request wins. Later calls are ignored until Update clears pageToGo, so a second
    /// button press during the exit cannot change the target.
    /// </summary>
    private void GoToPageInternal(string pageName)
    {
        if (pageToGo != string.Empty)
        {
            return;
        }

        // On HubPage, the skills and balls panels are removed before the page change is announced.
        if (UIManager.Instance.ActivePageName == "HubPage")
        {
            if (UIRoot.Instance.skillsPanel.activeInHierarchy)
            {
                UIRoot.Instance.RemoveSkillsPanel();
            }

            if (UIRoot.Instance.ballsPanel.activeInHierarchy)
            {
                UIRoot.Instance.RemoveBallsPanel();
            }
        }
        pageToGo = pageName;
        GameManager.Instance.OnChangingToPage(pageName, false);
    }

    /// <summary>
    /// Starts the exit only. exiting is static and stays true until the next Signal_OnShow, and
    /// Update does the rest of the teardown.
    /// </summary>
    private void ClosePopupInternal()
    {
        if (UIManager.Instance.ActivePageName == "RewardPage")
        {
            UIRoot.Instance.ResetRewardPageComingBackFromShop();
        }

        UIManager.Instance.ActivePage.SendMessage("OnStartRemoveBigPanel", SendMessageOptions.DontRequireReceiver);
        GameAudioManager.Instance.PlaySound("menu_big_panel_close");
        // Every signal handler that checks exiting ignores input from this point on.
        exiting = true;
        anim.SetBool("entering", false);
    }

	[System.NonSerialized]
	public static bool exiting = false;
	public static bool NoEnterAnim = false;

	/// <summary>
	/// Animator hashes of full state paths, computed once when the class loads.
	/// </summary>
	public static int pageEnterId = Animator.StringToHash("Base Layer.MainPageEnter");
	public static int pageExitId = Animator.StringToHash("Base Layer.MainPageStart");

	/// <summary>
	/// Runs on each frame this component updates while exiting is set. It resumes the rendering
	/// that Signal_OnShow paused and pops the popup.
	/// </summary>
	void Update()
	{
		if (exiting)
		{
			UI3DManager.Get().ResumeRendering();
			Career3DManager.Get().ResumeRendering();
			UIBackgroundController.Instance.ResumeRendering();

			Manager<UIManager>.Get().PopPopup();

			if (pageToGo != string.Empty)
			{
				// The target is copied and pageToGo cleared before navigating, so the navigation
				// happens only once even if Update keeps running.
				string copyPageToGo = pageToGo;
				pageToGo = string.Empty;

				// Navigation is skipped only when the target is OpenBagPage, that page is already
				// active and no bag was just bought. For example, MainPage always navigates, and
				// OpenBagPage over an active OpenBagPage navigates only after a purchase.
				if (copyPageToGo != "OpenBagPage" || UIManager.Instance.ActivePage.name != copyPageToGo || justBoughtBag)
				{
					UIManager.Instance.GoToPage(copyPageToGo);
				}
			}

			justBoughtBag = false;
		}

	}

	#region UI events

	#region auxiliary methods to manage the data pushed in the scrollers

	/// <summary>
	/// Refreshes the scroller in place with the sections Signal_OnShow builds.
	/// </summary>
	public void RefreshItems()
    {
		shopScroller.RefreshData(BuildShopSections());
	}

	/// <summary>
	/// One scroller area for each configured shop section with a prefab name.
	/// </summary>
	private System.Collections.Generic.List<UIRoyaleScroller.ScrollableAreaConfiguration> BuildShopSections()
	{
		// Keeps the configured section order. A section is added only when it is non-null and has
		// a prefab name.
		System.Collections.Generic.List<UIRoyaleScroller.ScrollableAreaConfiguration> scrollableAreaConfigurations = new System.Collections.Generic.List<UIRoyaleScroller.ScrollableAreaConfiguration>();

		System.Collections.Generic.List<ShopSectionData> shopSections = ConfigurationManager.Instance.GetAllShopSections();

		bool newShopFunctionality = ConfigurationManager.Instance.IsNewShopEnabled();

		for (int j = 0; j < shopSections.Count; j++)
		{
			if (shopSections[j] != null && !string.IsNullOrEmpty(shopSections[j].sectionPrefabName))
			{
				// The new-shop flag makes the two deal sections mutually exclusive:
				// "shop_category_deals" is shown only without the new shop, and
				// "shop_category_daily_deals" only with it.
				if(shopSections[j].sectionName == "shop_category_deals" && newShopFunctionality)
                {
					continue;
				}

                if (shopSections[j].sectionName == "shop_category_daily_deals" && !newShopFunctionality)
                {
                    continue;
                }

				bool foundPrefabReference = false;
				for (int k = 0; k < ShopSectionsPrefabs.Count; k++)
				{
					// The prefab is matched by GameObject name and the first match is used.
					if (shopSections[j].sectionPrefabName.Equals(ShopSectionsPrefabs[k].name))
					{
						UIRoyaleScroller.ScrollableAreaConfiguration config = new UIRoyaleScroller.ScrollableAreaConfiguration()
						{
							name = shopSections[j].sectionID,
							prefab = ShopSectionsPrefabs[k],
							data = shopSections[j],
							spacing = shopSections[j].spaceBelow
						};
						scrollableAreaConfigurations.Add(config);
						foundPrefabReference = true;
						break;
					}
				}
				if(!foundPrefabReference)
				{
					// The fallback prefab gets no spacing. When there is no fallback either, the
					// section is left out.
					if (deafultFallbackShopSection != null)
					{
						UIRoyaleScroller.ScrollableAreaConfiguration config = new UIRoyaleScroller.ScrollableAreaConfiguration()
						{
							name = shopSections[j].sectionID,
							prefab = deafultFallbackShopSection,
							data = shopSections[j]
						};
						scrollableAreaConfigurations.Add(config);
					}
				}
			}
		}

		return scrollableAreaConfigurations;
	}

	/// <summary>
	/// Does nothing while the page is inactive or no currency bar exists. Otherwise it updates the
	/// bar once with true and once with false.
	/// </summary>
	public void UpdateCurrencyBar()
    {
		if (gameObject.activeInHierarchy && Manager<CurrencyBarManager>.Get().HasCurrencyBar)
		{
			Manager<CurrencyBarManager>.Get().CurrencyBar.UpdateInterfaceCurrency(true);
			Manager<CurrencyBarManager>.Get().CurrencyBar.UpdateInterfaceCurrency(false);
		}
    }

	/// <summary>
	/// Toggles the blocker and the global UIRoot input flag together, keeping the two in step.
	/// </summary>
	public void SetShopInteraction(bool enabled)
    {
		if(enabled)
        {
			inputBlocker.gameObject.SetActive(false);
			UIRoot.inputsEnabled = true;
        }
        else
        {
			inputBlocker.gameObject.SetActive(true);
			UIRoot.inputsEnabled = false;
		}
    }

	public bool GetShopInteraction()
    {
		// Reads activeInHierarchy, so it also reports interaction enabled whenever a parent of the
		// blocker is inactive.
		return !inputBlocker.gameObject.activeInHierarchy;
    }
	#endregion
	#endregion

	#region IPopup Implementation
	/// <summary>
	/// A shop opened from a page goes back to that page, while a shop opened from the footer goes
	/// home.
	/// </summary>
	protected void OnBackButtonAction()
	{
		if (exiting)
		{
			return;
		}

		if(!shopOpenedFromFooter)
        {
			Signal_OnBackRelease();
		}
		else
        {
			Signal_OnHomeRelease();
		}
	}
	#endregion

	#region FooterHandler Implementation
	void FooterHandlerInterface.Initialize() {}

	/// <summary>
	/// Runs only when a FooterManager exists. It replaces the serialized button references with the
	/// footer's own buttons.
	/// </summary>
	void FooterHandlerInterface.Setup() 
	{
		if(FooterManager.Instance)
		{
			FooterManager.Instance.HideBar();
			footerBarGeneric.SetActive(false);
			FooterManager.Instance.Setup(gameObject, FooterBar.FooterStatus.shop);
			customizeButton = FooterManager.Instance.Footer.BtnCustomize;
			playWithFriendButton = FooterManager.Instance.Footer.BtnFriend;
		}
	}

	void FooterHandlerInterface.OnHide() 
	{
		// Leaves the footer bar visible while the reward page is active.
		if(UIRoot.Instance.RewardPage.gameObject.activeInHierarchy == false)
        {
			FooterManager.Instance.HideBar();
		}
	}

	void FooterHandlerInterface.OnFriendClick(object sender, System.EventArgs e)
	{		
		PlayWithFriendsClick();
	}
	
	void FooterHandlerInterface.OnCustomizeClick(object sender, System.EventArgs e)
	{
		Signal_OnCustomizeRelease();
	}

	void FooterHandlerInterface.OnHomeClick(object sender, System.EventArgs e)
	{
		Signal_OnHomeRelease();
	}

	void FooterHandlerInterface.OnShopClick(object sender, System.EventArgs e)
	{
	}
	#endregion

	#region Signals
	public void OnShow()
	{
		// Forwards this object's UIPopup component to the show handler.
		Signal_OnShow(GetComponent<UIPopup>());
	}

	//Original from FSM_IG_PopUpShop_Popup
	private void Signal_OnShow(UIPopup page)
	{
		// Reset on every opening, so a pending purchase from an earlier opening is dropped.
		openBagAutomaticallyEnabled = true;
        pendingOpenBagAutomatically = false;
        justBoughtBag = false;

		// Opens the "Shop" parenthesis. Signal_OnBackRelease later removes or closes it depending
		// on the page underneath.
		Manager<AppStateManager>.Get().OpenParenthesis("Shop").ChangeState(State.Shop);
		UIManager.Instance.PauseCurrentPage();

		// The 3D scene stays visible under the shop only for SpecialEventCupRewardPage.
		if (UIManager.Instance.ActivePageName != "SpecialEventCupRewardPage") {
			UI3DManager.Get ().HideScene ();
		}

		LightingManager.Instance.SetState(LightStates.None);
		AssetBundleDownloadsManager.ResumeAssetBundles();
		CustomizationDownloadsManager.Get().SetUpdateListenersImmediately(true);


		//in order that the user can't play with the lucky ball if shop is open
		GameAudioManager.Instance.StopSound("lucky_ball_ready");

		//Footer
		if(!shopOpenedFromFooter || UIManager.Instance.ActivePageName == "IngamePage")
		{
			// The page's own footer is used when the shop was not opened from the footer or when a
			// match is in progress. Otherwise the shared footer is set up in shop mode.
			footerBarGeneric.SetActive(true);
			((FooterHandlerInterface)this).OnHide();
		}
		else
		{
			footerBarGeneric.SetActive(false);
			((FooterHandlerInterface)this).Setup();
		}

		tfTitle.text = LocalizationManager.Instance.GetLocaleString("menu_shop");

        // If the popup is already entering, everything below is skipped, including the resets at
        // the end, so areaToBeShownAtStartup and exiting keep their values.
        if (anim.GetBool("entering"))
        {
            return;
        }
        
		Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder, true).SetLerpingActiveForBoth();
		anim.SetBool("entering", true);

        // Playing MainPageEnter at normalized time 1 jumps straight to the end of the enter
        // animation. Signal_OnHide clears NoEnterAnim.
        if (NoEnterAnim)
            anim.Play("MainPageEnter", 0, 1);
        else
			anim.Play("MainPageStart");

		UI3DManager.Get().PauseRendering();
		Career3DManager.Get().PauseRendering();
		UIBackgroundController.Instance.PauseRendering();

		shopScroller.Configure(BuildShopSections(), areaToBeShownAtStartup);

		UIRoot.Instance.ActivateParticleCamera();

        //Analytics
        if (SoccerAnalyticsEvents.Instance != null)
		{
			// Without a requested area, the name falls back in order: "Pom" when a Pom promo is
			// active, then "Promo" when any common promo is active, otherwise "DailyDeals".
			string openedSectionName = areaToBeShownAtStartup;

			if (string.IsNullOrEmpty(openedSectionName))
			{
				if(SoccerPom.Instance.ExistsActivePromo)
				{
					openedSectionName = "Pom";
				}
				else if(SoccerPromotions.Instance.GetActiveCommonPromos().Count > 0)
                {
					openedSectionName = "Promo";
				}
				else
                {
					openedSectionName = "DailyDeals";
				}
			}

			SoccerAnalyticsEvents.Instance.OnUIShopEnter(openedSectionName);
		}

		//promotions
		SoccerPromotions promoInst = SoccerPromotions.Instance;
		if (promoInst != null)
		{
			promoInst.TriggerPromotionEvent("ENTER_SHOP");
			promoInst.OnEnteringShop();
		}

		GameManager.Instance.CheckFirstSessionGift();

		// Clears the one-opening state only after the scroller and analytics have used it.
		areaToBeShownAtStartup = null;
		pageToGo = string.Empty;
		UIShopScrollerPage.exiting = false;
	}

	/// <summary>
	/// Reverses the setup done by Signal_OnShow: it resumes the paused page, empties the scroller,
	/// removes the description panels and notifies promotions and analytics of the exit.
	/// </summary>
	private void Signal_OnHide(UIPopup popup)
	{
		CustomizationDownloadsManager.Get().DisableAllUpdateListenersImmediately();
		UIManager.Instance.ResumeCurrentPage();
        
		if (anim.GetBool("entering"))
        {
            anim.SetBool("entering", false);
        }

		shopScroller.DeleteAll();
		NoEnterAnim = false;
        UIRoot.Instance.RemoveShopBagsDescriptionPanel();
        UIRoot.Instance.DeActivateParticleCamera();
		UIRoot.Instance.RemoveDailyDealDescriptionPanel(); 
        UIRoot.Instance.RemoveShopBallsDescriptionPanel(); 
		((FooterHandlerInterface)this).OnHide();


		SoccerPromotions promoInst = SoccerPromotions.Instance;
		if (promoInst != null)
		{
			promoInst.OnExitingShop();
		}

		SoccerAnalyticsEvents.Instance.OnUIShopExit();

		SoccerPromotions.Instance.OnLeavingShop();

		footerBarGeneric.SetActive(false);

		shopOpenedFromFooter = true;
	}

	public void UpdateOnPromoPurchase()
	{
		RefreshItems();
	}

	public void Signal_OnCustomizeRelease()
	{
		// Needs global input enabled and no exit in progress. It queues HubPage.
		if(!UIRoot.InputsEnabled || exiting)
		{
			return;
		}

		GameAudioManager.Instance.PlaySound("click");
		GoToPageInternal("HubPage");

		ClosePopupInternal();
	}
	
	public void Signal_OnHomeRelease()
	{
		// Checks only UIRoot.IsInputValid, not exiting. It sends the equipped items to the server
		// before queuing MainPage.
		if(!UIRoot.IsInputValid)
		{
			return;
		}

		ServerConnection.Instance.SendEquippedItems();
		GameAudioManager.Instance.PlaySound("click");
		GoToPageInternal("MainPage");
		ClosePopupInternal();		
	}

	public void PlayWithFriendsClick()
	{
		if (exiting)
			return;

		GameAudioManager.Instance.PlaySound("click");
		bool isLoggedWithFacebook = PlayerData.Instance.loginData.realm == soccer.create_session.realm_enum.realm_facebook;

		// Without a Facebook login, the invite login panel is shown and the shop stays open.
		if (isLoggedWithFacebook == false)
    	{
			GameAudioManager.Instance.PlaySound("menu_click");
			UIRoot.Instance.ShowFacebookInviteLoginPanel();
		}
        else
        {
			// The section that was active before the shop opened is restored on the friends page.
			UIPlayWithFriendsPage.requestedSection = UIPlayWithFriendsPage.prevSectionBeforeShop;
			GoToPageInternal("PlayWithFriendsPage");
			ClosePopupInternal();
        }
	}

	public void Signal_OnBackRelease()
    {
        GameAudioManager.Instance.PlaySound("click");

        // For ordinary pages, the "Shop" parenthesis is removed and navigation to the page under
        // the popup is queued. Reward, ingame and special event cup reward pages instead close the
        // parenthesis without navigating, and the cup reward page is also told it is back from the
        // shop.
        if (UIManager.Instance.ActivePageName != "RewardPage" && UIManager.Instance.ActivePageName != "IngamePage" && UIManager.Instance.ActivePageName != "SpecialEventCupRewardPage")
        {
            if (UIManager.Instance.ActivePageName.Equals("OpenBagPage"))
            {
                SoccerAnalyticsEvents.Instance.OnReturningToOpenBagPageFromShopParenthesis();
            }
            if(UIManager.Instance.ActivePageName == "PlayWithFriendsPage")
            {
                UIPlayWithFriendsPage.requestedSection = UIPlayWithFriendsPage.prevSectionBeforeShop;
            }

            UI3DManager.Get().ResumeRendering();
            Manager<AppStateManager>.Get().RemoveParenthesis("Shop");
            GoToPageInternal(UIManager.Instance.ActivePageName);
        }
        else if (UIManager.Instance.ActivePageName.Equals("SpecialEventCupRewardPage"))
        {
            UIManager.Instance.ActivePage.GetComponent<UISpecialEventCupRewardPage>().OnBackFromShop();
            Manager<AppStateManager>.Get().CloseParenthesis("Shop");
        }
        else
        {
            Manager<AppStateManager>.Get().CloseParenthesis("Shop");
        }

		// The currency bar is restored to its previous state before the exit starts.
		Manager<CurrencyBarManager>.Get().BackToPrevious();

		ClosePopupInternal();
	}

	#endregion
}
