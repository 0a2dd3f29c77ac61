/*
 * Runs a popup that shows the timed bag slots, a currency bar and a banner that leads to the bag
 * shop. OnShow resets the panel, builds the currency bar on first use, fills the slot items from
 * the TimedBagManager and starts the enter animation. Update polls the Animator to tell the active
 * page when entry has finished, and once exiting reaches the exit state it asks UIRoot to remove
 * the panel and, if requested, moves to the open bag page. The closing handlers go through
 * ClosePopupInternal, and the exiting and goingToOpenTimedBag flags stop input handlers from
 * acting twice while a close is under way.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UITimedBagPanel : MonoBehaviour {
	/// <summary>
	/// When true, OnShow jumps the enter animation to its end and reports the panel as appeared at
	/// once; OnHide sets it back to false.
	/// </summary>
	public static bool NoEnterAnim = false;
	/// <summary>
	/// Read by Signal_OnShopBagRelease to turn the shop's bag discount back on; OnHide clears it.
	/// </summary>
	public static bool FromOpenBagPage = false;
	/// <summary>
	/// Static flag set by GoToOpenBagPage; it blocks the input handlers until Update reaches the
	/// exit state, clears it and switches to OpenBagPage.
	/// </summary>
	public static bool goingToOpenTimedBag = false;
	
	public GameObject footer;
	public GameObject backButton;
	
	public GameObject timedBagItemPrefab;
	
	public Text tfTitle;
	public Text tfBannerDescr;
	public Text tfBannerButtonLabel;

	public Button btInfo;
	
	public Animator anim;
		
	public GameObject currencyBarPrefab;
	public RectTransform currencyBarPlaceholder;
	
	[HideInInspector]
	public UICurrencyBar currencyBar;
	
	/// <summary>
	/// Turned off while a shop popup covers this panel and turned back on when the popup starts
	/// leaving, under the control of disableElementsCounter.
	/// </summary>
	public List<GameObject> disactivablesElements;

	public GameObject loadingBG;
	
	public UITimedBagItem[] timedBagItems;

	[Header("cheatbtn")]
	public GameObject btnAddBag;
	public GameObject btnCheatTime;
	public GameObject btnCheatTime2;

	/// <summary>
	/// Compared with layer 0's fullPathHash in Update; reaching PopupStart while exiting is what
	/// marks the close animation as done.
	/// </summary>
	private static int pageEnterId = Animator.StringToHash("Base Layer.PopupEnter");
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	[System.NonSerialized]
	public bool exiting;
	
	// scroller variables
	private Transform scrollerContentTransform;
	private ScrollerController scrollerController;
	private bool disactivateItemsOutOfScroll;
	private Scrollbar scrollBar;
	
	private int scrollerPlus = 2;
	
	private int howManyItemsOnScroller = -1;
	private float howManyItemsOnScreen;
	
	private int prevActualItemIdx = -1;
	
	private int lastItemIdx = -1;

	private bool fillingScroller;
	/// <summary>
	/// StopFillScrollerCoroutine only restores the scroller settings when this holds a running
	/// coroutine.
	/// </summary>
	private Coroutine fillScrollerCoroutine;

	/// <summary>
	/// Counts DisableElementsForFPS calls that have not yet been matched by a re-enable.
	/// </summary>
	private int disableElementsCounter = 0;

	/// <summary>
	/// Set once closing begins so OnDisable does not send OnStartRemoveBigPanel a second time.
	/// </summary>
	private bool startRemoveMsgSent = false;
	/// <summary>
	/// While true, Update polls the animator until PopupEnter completes.
	/// </summary>
	private bool checkIfEnterFinished = false;

	/// <summary>
	/// The item whose bag is in the waiting state; if several slots are waiting, the last one in
	/// slot order is kept.
	/// </summary>
	private UITimedBagItem openingSlot;

	private GameObject[] scrollerItems;

	protected void OnBackButtonAction()
	{
		if (exiting)
			return;
		
		Signal_OnBackRelease();
	}
	
	public void OnShow()
	{
		btnAddBag.SetActive(false);
		btnCheatTime.SetActive(false);
		btnCheatTime2.SetActive(false);
		UITimedBagButton.pressed = false;

		// A forced re-enable resets the counter to zero, so elements left disabled by an earlier
		// showing come back.
		ReEnableElementsForFPS(true);
		
		// make sure the loading bg is off
		loadingBG.SetActive(false);

		// The currency bar is built once and reused on later showings.
		if (currencyBar == null)
		{
			GameObject currencyBarGO = Instantiate(currencyBarPrefab) as GameObject;
			RectTransform currencyBarTransform = currencyBarGO.GetComponent<RectTransform>();
			currencyBarTransform.SetParent(currencyBarPlaceholder, false);
			currencyBarTransform.localPosition = Vector3.zero;
			currencyBarTransform.localScale = Vector3.one;
			
			currencyBar = currencyBarGO.GetComponent<UICurrencyBar>();
			
			// force the particle system renderer to be on a plane that has a position Z mini 
			// to billobard particles that are in the popup
			currencyBar.transform.SetAsFirstSibling();	
		}
		currencyBar.UpdateCurrencyBar();
		currencyBar.gameObject.SetActive(true);
		
		// if no connection or offline mode, disable shop buttons
		bool connected = ServerConnection.Instance.IsConnected() && !PlayerData.Instance.loginData.offlineMode;
		// Both plus buttons lead to the shop, so they are disabled when there is no server
		// connection or the login is in offline mode.
		if (!connected)
		{
			currencyBar.DisableSoftCurrencyPlusButton();
			currencyBar.DisableHardCurrencyPlusButton();
		}
		else
		{
			currencyBar.EnableSoftCurrencyPlusButton();
			currencyBar.EnableHardCurrencyPlusButton();
		}
		
		SetupTimedBagItems();
		
		tfBannerDescr.text = LocalizationManager.Instance.GetLocaleString("timed_bags_want_more_descr");
		tfBannerButtonLabel.text = LocalizationManager.Instance.GetLocaleString("menu_get_it");
		
		// play sound
		GameAudioManager.Instance.PlaySound("menu_panel");

		// The active page is told before the animation starts; OnBigPanelAppeared follows either
		// at once or from Update.
		UIManager.Instance.ActivePage.SendMessage("OnBigPanelAppearing", SendMessageOptions.DontRequireReceiver);
		
		// check when the big panel finishes
		checkIfEnterFinished = true;
		// Reset so that if the panel is disabled without going through ClosePopupInternal,
		// OnDisable still sends OnStartRemoveBigPanel.
		startRemoveMsgSent = false;
		
		// start enter animation
		anim.SetBool("entering", true);		
		
		// anim it or directly skip its animation
		if (NoEnterAnim)
		{
			// Playing at normalized time 1 lands on the last frame of PopupEnter, so the appeared
			// message is sent here and Update's polling is switched off.
			anim.Play("PopupEnter", 0, 1.0f);
			UIManager.Instance.ActivePage.SendMessage("OnBigPanelAppeared", SendMessageOptions.DontRequireReceiver);
			checkIfEnterFinished = false;
		}
		else
		{
			anim.Play("PopupStart");
		}
		
		// title
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("timed_bags_title");
	
		StopFillScrollerCoroutine();
		
		exiting = false;
	}
	
	public void OnHide()
	{
		NoEnterAnim = false;
		UIRoot.Instance.RemoveTimedBagDescriptionPanel();
		// Stops every coroutine on this component, including any scroller fill still running.
		StopAllCoroutines();
		FromOpenBagPage = false;
	}
	
	public void SetupTimedBagItems()
	{
		openingSlot = null;
		
		List<TimedBag> slots = Manager<TimedBagManager>.Get().BagsSlots;
		
		// timedBagItems must hold at least as many entries as the manager has slots, or the
		// indexing throws; null slots are still passed to Setup.
		for (int i = 0; i < slots.Count; ++i)
		{
			timedBagItems[i].GetComponent<UITimedBagItem>().Setup(slots[i]);
			
			// check if this slot is in opening state and if yes, save it
			if (slots[i] != null && slots[i].state == TimedBag.TimedBagState.waiting)
			{
				openingSlot = timedBagItems[i];
			}
		}
	}
	
	public void UpdateCurrencies()
	{
	}
	
	public void UpdateOpeningTimer()
	{
		if (openingSlot != null)
		{
			openingSlot.UpdateTextOnOpening();
		}
	}
	
	/// <summary>
	/// A hard currency cost turns on lerping for the soft currency display and a soft cost turns it
	/// on for the hard display; any other type changes nothing.
	/// </summary>
	public void EnableCurrencyBar(CostData.CurrencyType costType)
	{
		// enable lerping on the currency bar depending on cost type	
		if (currencyBar != null)
		{
			if (costType == CostData.CurrencyType.HardCurrency)
			{
				currencyBar.LerpingSoftCurrencyEnabled = true;
			}
			else if (costType == CostData.CurrencyType.SoftCurrency)
			{
				currencyBar.LerpingHardCurrencyEnabled = true;
			}
		}	
	}
	
	/// <summary>
	/// Only records where the open bag page should go and starts the close; the page change itself
	/// happens in Update once the exit animation is reached.
	/// </summary>
	public void GoToOpenBagPage(TimedBag slot)
	{	
		if (goingToOpenTimedBag)
			return;
		
		UIOpenBagPage.FromTimedBags = true;
		UIShopPopup.SelectedBagCategory = slot.data.Category;
		goingToOpenTimedBag = true;
		ClosePopupInternal();
	}
	
	/// <summary>
	/// Only shows the loading overlay; UnlockItemServerResponse hides it and rebuilds the items
	/// from the manager.
	/// </summary>
	public void UnlockItem(TimedBag slot)
	{
		// show loading icon
		loadingBG.SetActive(true);		
	}
	
	public void UnlockItemServerResponse()
	{
		// close loading icon
		loadingBG.SetActive(false);		
		
		// update
		SetupTimedBagItems();
	}
	
	public void Signal_OnBackRelease()
	{	
		if (!UIRoot.IsInputValid)
			return;
		
		if (goingToOpenTimedBag)
			return;
		
		if (exiting)
			return;
		
		// play sound
		GameAudioManager.Instance.PlaySound("click");
		
		// if in main page, change the count values
		if (UIManager.Instance.ActivePageName == "MainPage")
		{
			UIRoot.Instance.MainPage.SetupElements();
		}
		
		ClosePopupInternal();
	}

	public void Signal_OnWantMoreRelease()
	{
		// simply redirect to shop bags release
		Signal_OnShopBagRelease();	
	}
	
	public void Signal_OnInfoRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		if (goingToOpenTimedBag)
			return;
		
		if (exiting)
			return;
		
		// play sound
		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.ShowTimedBagDescriptionPanel();
	}
	
	public void Signal_OnShopBagRelease()
	{
		if (!UIRoot.IsInputValid)
			return;
		
		if (goingToOpenTimedBag)
			return;
		
		if (exiting)
			return;

		GameAudioManager.Instance.PlaySound("click");
		
		// These static flags tell the shop to open on the bags area and to come back to this panel
		// when it closes.
		UIShopPopup.gotoBags = true;
		// if clicking from an open bag page, enable the bag discount again on the shop page
		if (FromOpenBagPage)
		{
			UIShopPopup.BagDiscountEnabled = true;
		}
		UIShopPopup.FromTimedBagPanel = true;
		UIShopPopup.backToTimedBagPanel = true;
		UIManager.Instance.ActivePage.SendMessage("OnChangingPanelOnPage", SendMessageOptions.DontRequireReceiver);
		UIShopScrollerPage.areaToBeShownAtStartup = "Bags";
		UIManager.Instance.PushPopup("ShopScrollerPage");
		
		ClosePopupInternal();
	}

	public void Signal_OnCheatAddBag()
	{
		Manager<TimedBagManager>.Get().getTimedBag();
	}

	public void Signal_OnCheatStartOpen(int slot)
	{
	}
	
	public void Signal_OnCheatOpen(int slot)
	{
	}

	public void Signal_OnSpeedUpTimerCheat(int slot)
	{
		Manager<TimedBagManager>.Get().AskForTimedBagCheat();
	}

	public void Signal_OnRemoveTenMinTimerCheat(int slot)
	{
		Manager<TimedBagManager>.Get().removeTenMinnutesCheat();
	}

	private void OnShopPopupAppearing()
	{
		currencyBar.gameObject.SetActive(false);
	}
	
	private void OnShopPopupAppeared()
	{
		// disable elements to free FPS
		DisableElementsForFPS();
	}
	
	private void OnStartRemoveShopPopup()
	{	
		// re-enable elements for FPS
		ReEnableElementsForFPS();
	}
	
	private void OnShopPopupRemoved()
	{
		currencyBar.gameObject.SetActive(true);
		currencyBar.UpdateCurrencyBar();
	}

	private void OnPlayerDataReceived()
	{
		currencyBar.UpdateInterface();
	}
	
	// shop plus buttons methods
	private void OnSoftCurrencyPlusRelease()
	{
		SoccerAnalyticsEvents.Instance.OnCurrencyButtonSendingToShop();
		UIManager.Instance.PushPopup("ShopScrollerPage");
	}
	
	private void OnHardCurrencyPlusRelease()
	{
		SoccerAnalyticsEvents.Instance.OnCurrencyButtonSendingToShop();
		UIManager.Instance.PushPopup("ShopScrollerPage");
	}
	
	/// <summary>
	/// Example: two shop popups disable the elements, so the counter is 2; the first re-enable
	/// brings it to 1 and the elements stay off, and the second brings it to 0 and turns them back
	/// on.
	/// </summary>
	private void DisableElementsForFPS()
	{
		// increase counter
		disableElementsCounter++;
		
		// disable elements so that they don't produce lag on sync movement
		int count = disactivablesElements.Count;
		for (int i = 0; i < count; ++i)
		{
			disactivablesElements[i].SetActive(false);
		}
	}
	
	private void ReEnableElementsForFPS(bool forced = false)
	{
		if (forced)
		{
			disableElementsCounter = 0;
		}
		else
		{
			// decrease counter
			disableElementsCounter--;
		}
		
		// if counter is at 0, reenable elements again
		if (disableElementsCounter <= 0)
		{
			// enable elements again
			int count = disactivablesElements.Count;
			for (int i = 0; i < count; ++i)
			{
				disactivablesElements[i].SetActive(true);
			}
			
			// Clamped to zero so extra re-enables cannot push the counter negative and make later
			// disables undo too early.
			disableElementsCounter = 0;
		}
	}
	
	private void ClosePopupInternal()
	{	
		// Repeat calls during a close are ignored, so the sound and messages happen only once.
		if (exiting)
			return;
		
		// stop filling scroller if we were performing it on slow lists
		StopFillScrollerCoroutine();
		
		startRemoveMsgSent = true;
		// When the shop was opened from this panel, the page's elements are left alone because the
		// shop popup is still taking over.
		if(!UIShopPopup.FromTimedBagPanel)
			UIManager.Instance.ActivePage.SendMessage("ReEnableElementsForFPS", true, SendMessageOptions.DontRequireReceiver);
		
		// play sound
		GameAudioManager.Instance.PlaySound("menu_panel");

		// change bool
		exiting = true;

		// close popup		
		anim.SetBool("entering", false);
		
	}
	
	private void StopFillScrollerCoroutine()
	{
		if (fillScrollerCoroutine != null)
		{
			StopCoroutine(fillScrollerCoroutine);
			fillScrollerCoroutine = null;
			fillingScroller = false;
			// Restores the scroller's original setting and content visibility, which a fill in
			// progress may have changed.
			scrollerController.disactivateItemsOutOfScroll = disactivateItemsOutOfScroll;
			scrollerController.scrollerContent.SetActive(true);
		}
	}
	
	public void EmptyScroller()
	{
		if (scrollerItems != null && scrollerItems.Length > 0)
		{
			for (int i = 0; i < scrollerItems.Length; ++i)
			{
				// Destroys the items right away, but the array keeps its now-destroyed references.
				DestroyImmediate(scrollerItems[i]);
			}
		}
	}
	
	/// <summary>
	/// If the page is still live, it is always told the panel was removed; the start-remove message
	/// is sent only if closing never began.
	/// </summary>
	private void OnDisable()
	{
		if (UIManager.Instance != null && UIManager.Instance.ActivePage != null)
		{
			if (!startRemoveMsgSent)
			{
				UIManager.Instance.ActivePage.SendMessage("OnStartRemoveBigPanel", SendMessageOptions.DontRequireReceiver);
			}
			UIManager.Instance.ActivePage.SendMessage("OnBigPanelRemoved", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	void Update()
	{
		// check for big panel enter
		if (checkIfEnterFinished && !exiting)
		{
			if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterId)
			{
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
				{
					UIManager.Instance.ActivePage.SendMessage("OnBigPanelAppeared", SendMessageOptions.DontRequireReceiver);
					checkIfEnterFinished = false;
				}
			}
		}
		
		// update openinf timer if needed
		UpdateOpeningTimer();
		
		// check for exit finish
		if (exiting)
		{
			// The panel's own removal goes through UIRoot, and the page change to OpenBagPage
			// follows only when a bag was chosen.
			if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
			{
				// this will remove the panel also
				UIRoot.Instance.RemoveTimedBagsPanel();
				
				if (goingToOpenTimedBag)
				{
					goingToOpenTimedBag = false;
					UIManager.Instance.GoToPage("OpenBagPage");
					GameManager.Instance.OnChangingToPage("OpenBagPage");
				}
			}
		}	
	}
}
