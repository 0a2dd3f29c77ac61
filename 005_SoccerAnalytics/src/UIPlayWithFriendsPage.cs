/*
 * Runs the friends popup, which has three tabs: a challenge list of friends and invitable
 * contacts, a send-gifts panel and a gift inbox. OnShow localizes the labels and sizes the
 * scroller once. It then starts the FillScroller coroutine, which waits for any pending friends
 * request, sorts and filters the entries by the search text, and builds a fixed pool of item
 * views. Signal_OnActualItemChanged recycles those pool items over the entry list as the scroll
 * index moves. Gift actions record userIdOfGiftInteraction, which refuses new gift actions until
 * the flow-end listener clears it. Update polls the search field, the spinner and the enter and
 * exit animation states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Mit_Facebook.Utils;
using soccer;
using StateManagement;

/// <summary>
/// Implements the footer callbacks and two gift listener interfaces. It is registered with
/// SoccerGifts only between OnShow and OnHide.
/// </summary>
public class UIPlayWithFriendsPage : MonoBehaviour, FooterHandlerInterface, SoccerGifts.FlowEventsListener, SoccerGifts.UiRefreshRequestListener
{
	public Animator anim;
	public Text tfTitle;
	public Text tfSearch;
	public Text tfEnteringSearch;
	public GameObject removeSearchFocusGo;
	public Text tfSendSectionDescription;
	public GameObject focusOnSearchGo;
	public Button btGiveFocusToInputSearch;
	public GameObject magnifierIcon;
	public GameObject textFieldBg;
	public ButtonStateSwapper btChallenge;
	public ButtonStateSwapper btSend;
	public ButtonStateSwapper btInbox;
	public RectTransform currencyBarPlaceholder;
	public GameObject FriendItemPrefab;
	public InputField searchInputField;
	public GameObject ScrollSection;
	public GameObject loadingFillScroller;
	public GameObject blockGo;
	public ParticleSystem challengeSentFxPrefab;
	public List<GameObject> disactivablesElements;
	public GameObject playSection;
	public UIPlayWithFriendsSendSection sendSection;
	public UIPlayWithFriendsInboxSection inboxSection;
	public Text tfNoGiftsTitle;
	public Text tfNoGiftsDescr;
	/// <summary>
	/// The three tabs. SetupSection leaves exactly one of them visible.
	/// </summary>
	public enum Sections {playSection, sendGiftSection, inboxSection}
	/// <summary>
	/// When true, OnShow jumps straight to the end of the enter animation. OnHide resets it to
	/// false.
	/// </summary>
	public static bool NoEnterAnim = false;
	/// <summary>
	/// Read by OnShow to choose the tab that opens first.
	/// </summary>
	public static Sections requestedSection;
	/// <summary>
	/// A saved scroll position that the next FillScroller restores when it is positive.
	/// FillScroller then resets it to 0, so each saved value is used only once.
	/// </summary>
	public static int ScrollerActualItemIdx = -1;
	/// <summary>
	/// The last tab passed to SetupSection. RefillScroller does nothing while it is playSection.
	/// </summary>
	public static Sections prevSectionBeforeShop = Sections.playSection;

	/// <summary>
	/// State hashes that Update compares to detect the end of the enter animation and the reaching
	/// of the exit state.
	/// </summary>
	private static int pageEnterId = Animator.StringToHash("Base Layer.PopupEnter");
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	private bool isInitialized = false;
	private string searchStr;
	private bool searchStrSetToDefault;
	private Transform scrollerContentTransform;
	private ScrollerController scrollerController;
	private bool disactivateItemsOutOfScroll;
	/// <summary>
	/// The number of rows that fit in the scroller, computed once in OnShow and truncated to a
	/// whole number, though it is stored as a float.
	/// </summary>
	private float howManyItemsOnScreen;
	/// <summary>
	/// Spare rows kept above and below the visible window. The pool holds howManyItemsOnScreen + 2
	/// * scrollerPlus items, for example 6 + 10 = 16.
	/// </summary>
	private int scrollerPlus = 5;
	/// <summary>
	/// Stays -1 until the first FillScroller has sized the pool.
	/// </summary>
	private int howManyItemsOnScroller = -1;
	/// <summary>
	/// While true, Signal_OnActualItemChanged ignores index changes and Update shows the loading
	/// spinner.
	/// </summary>
	private bool fillingScroller;
	private Coroutine fillScrollerCoroutine;
	/// <summary>
	/// The filtered list of friend, invitable and invite-prompt entries. Pool items display a
	/// sliding window of it.
	/// </summary>
	private List<FriendsData.UIFriendData> scrollerEntries;
	/// <summary>
	/// A value of -1 makes the next index change lay out the whole pool from scratch instead of
	/// shifting it.
	/// </summary>
	private int prevActualItemIdx = -1;
	/// <summary>
	/// Nesting count of DisableElementsForFPS calls that have not yet been matched by a re-enable.
	/// </summary>
	private int disableElementsCounter;
	/// <summary>
	/// Set when the page is shown. Update clears it after sending OnBigPanelAppeared once.
	/// </summary>
	private bool checkIfEnterFinished;
	/// <summary>
	/// Lets OnDisable skip OnStartRemoveBigPanel when ClosePopupInternal has already sent it.
	/// </summary>
	private bool startRemoveMsgSent = false;
	private bool exiting;
	/// <summary>
	/// The temporary sprite cache size captured at show time. FillScroller may enlarge the cache,
	/// and OnDisable restores this value.
	/// </summary>
	private int spriteCacheSize;
	/// <summary>
	/// Non-empty while a gift interaction is in flight. OnAcceptGift and SendGift refuse to start
	/// another until the flow ends or UnlockGiftBlocks runs.
	/// </summary>
	private string userIdOfGiftInteraction;

	/// <summary>
	/// Turns off global UI input and shows the blocker. DeactivateBlock undoes both steps in
	/// reverse order.
	/// </summary>
	public void ActivateBlock()
	{
		UIRoot.inputsEnabled = false;
		blockGo.SetActive(true);
	}

	public void DeactivateBlock()
	{
		blockGo.SetActive(false);
		UIRoot.inputsEnabled = true;
	}

	/// <summary>
	/// Spawns the effect as a child of this page at the given world position and destroys it after
	/// 4 seconds.
	/// </summary>
	public void StartChallengeSentFxPrefab(Vector3 pos)
	{
		GameAudioManager.Instance.PlaySound("menu_selected_opponent");
		ParticleSystem challengeSentFxInstance = UnityEngine.Object.Instantiate(challengeSentFxPrefab);
		challengeSentFxInstance.transform.SetParent(transform, false);
		challengeSentFxInstance.transform.position = pos;
		challengeSentFxInstance.transform.localRotation = Quaternion.identity;
		challengeSentFxInstance.Play();
		Destroy(challengeSentFxInstance.gameObject, 4f);
	}

	/// <summary>
	/// Walks the item pool rather than the content children, so parked inactive items are refreshed
	/// too. Only invite-prompt entries are set up again.
	/// </summary>
	public void UpdateFbSpamInviteBtns()
	{
		int totItems = scrollerController.ItemsPoolSize();
		List<GameObject> pool = scrollerController.ItemsPool();
		for (int i=0; i<totItems; i++)
		{
			UIFriendItem uiFriendItem = pool[i].GetComponent<UIFriendItem>();
			if (uiFriendItem.GetUIFriendData().isFbSpamInvite)
			{
				uiFriendItem.Setup(uiFriendItem.GetUIFriendData());
			}
		}
	}

	/// <summary>
	/// Re-runs Setup on every pool item that holds an invitable contact, so their invite buttons
	/// pick up new cooldowns.
	/// </summary>
	public void UpdateInvitablesBtns()
	{
		int totItems = scrollerController.ItemsPoolSize();
		List<GameObject> pool = scrollerController.ItemsPool();
		for (int i=0; i<totItems; i++)
		{
			UIFriendItem uiFriendItem = pool[i].GetComponent<UIFriendItem>();
			if (uiFriendItem.GetUIFriendData().facebookUser != null)
			{
				uiFriendItem.Setup(uiFriendItem.GetUIFriendData());
			}
		}
	}

	/// <summary>
	/// GetComponentsInChildren without arguments skips inactive objects, and out-of-range pool
	/// items are reparented away from the content. So only the rows currently shown are refreshed.
	/// </summary>
	public void RefreshFriends()
	{
		UIFriendItem[] friendsItem = scrollerController.scrollerContent.GetComponentsInChildren<UIFriendItem>();
		for (int i = 0; i < friendsItem.Length; i++)
		{
			friendsItem[i].Setup(friendsItem[i].GetUIFriendData());
		}
	}

	/// <summary>
	/// Does nothing while the challenge tab was the last one set up; otherwise it restarts the fill
	/// from the current data.
	/// </summary>
	public void RefillScroller()
	{
		if (prevSectionBeforeShop == Sections.playSection) return;

		StopFillScrollerCoroutine();
		fillScrollerCoroutine = StartCoroutine(FillScroller());
	}

	/// <summary>
	/// Matches pool items to the update by user_id and skips items that hold no friendInfo, such as
	/// invitables and invite prompts.
	/// </summary>
	public void UpdateFriendStatus(friend_info onlineData)
	{
		int totItems = scrollerController.ItemsPoolSize();
		List<GameObject> pool = scrollerController.ItemsPool();
		for (int i=0; i<totItems; i++)
		{
			UIFriendItem uiFriendItem = pool[i].GetComponent<UIFriendItem>();
			if (uiFriendItem.GetUIFriendData().friendInfo != null)
			{
				if (uiFriendItem.GetUIFriendData().friendInfo.user_id == onlineData.user_id)
				{
					uiFriendItem.UpdateStatus(onlineData);
				}
			}
		}
	}

	public void OnInviteRequestSent()
	{
		UpdateFbSpamInviteBtns();
	}
	
	/// <summary>
	/// Stores the current index in the static field so that the next FillScroller, possibly in a
	/// new showing of the page, scrolls back to it.
	/// </summary>
	public void SaveScrollerActualItemIdx()
	{
		ScrollerActualItemIdx = scrollerController.GetActualItemIdx();
	}

	/// <summary>
	/// On success, each contact in the manager's sent-invite list gets a cooldown ending now plus
	/// the configured minutes; the default of 10080 minutes is seven days. Cooldowns are keyed by
	/// the contact's name, matched through the id, and PlayerPrefs is then flushed before the
	/// buttons refresh.
	/// </summary>
	public void SpamInviteRequestSent(bool success, List<string> ids)
	{
		if (success)
		{
			int repeatInMinutes = ConfigurationManager.Instance.GetGeneralParameter("inviteFriendCooldown", 10080);
			DateTime expireDate = System.DateTime.Now.AddMinutes(repeatInMinutes);

			List<FacebookUser> invitableList = PlayWithFriendsManager.Instance.GetInvitableList();
			int totInvitable = invitableList.Count;
			List<string> fbIds = PlayWithFriendsManager.Instance.GetFbIdsSpamInviteSent();
			int repeat = fbIds.Count;
			for (int i=0; i<repeat; i++)
			{
				string fbId = fbIds[i];
				for (int j=0; j<totInvitable; j++)
				{
					if (invitableList[j].Id.Equals(fbId))
					{
						PlayWithFriendsManager.Instance.SetFriendCooldown(invitableList[j].Name, expireDate);
					}
				}
			}

			PlayerPrefs.Save();

			UpdateFbSpamInviteBtns();
			UpdateInvitablesBtns();

			if (SoccerAnalyticsEvents.Instance != null)
				SoccerAnalyticsEvents.Instance.OnFacebookInviteSent(fbIds.Count);
		}
	}

	/// <summary>
	/// Sort keys in priority order. Online friends come first (0 sorts before 1), then the
	/// manager's recently-online index, then challengeable friends, then higher total winnings
	/// (negated so larger sorts first), and finally display name.
	/// </summary>
	private static Func<friend_info, float> onlineSortKey = (o) => o.is_online ? 0f : 1f;
	private static Func<friend_info, double> recentlyOnlineSortKey = (o) => PlayWithFriendsManager.Instance.GetSortIdxForRecentlyOnlineSorting(o);
	private static Func<friend_info, float> challengeableSortKey = (o) => o.challengeable ? 0f : 1f;
	private static Func<friend_info, float> winningsSortKey = (o) => -(float)o.total_winnings;
	private static Func<friend_info, string> nameSortKey = (o) => o.display_name;

	/// <summary>
	/// OrderBy builds a new list, so the caller's variable is replaced through ref. For two online,
	/// challengeable friends with equal recently-online keys and winnings of 500 and 200, the keys
	/// are -500 and -200, so the 500 friend is listed first.
	/// </summary>
	private void SortFriendsList(ref List<friend_info> aList)
	{
		aList = aList
			.OrderBy(onlineSortKey)
			.ThenBy(recentlyOnlineSortKey)
			.ThenBy(challengeableSortKey)
			.ThenBy(winningsSortKey)
			.ThenBy(nameSortKey)
			.ToList<friend_info>();
	}
	
	private void OnShow(UIPage page)
	{
		UIBackgroundController.Instance.ResumeRendering();

		UIBackgroundController.Instance.logoCanvasGroup.gameObject.SetActive(false);
		UIBackgroundController.Instance.ReEnableElementsForFPS();

		// Resets a counter kept inside UIFriendItem each time the page opens.
		UIFriendItem.ResetCompromizeCount();

		((FooterHandlerInterface)this).Setup();

		blockGo.SetActive(false);

		// The forced re-enable clears any disable count left from a previous showing, so every
		// element starts visible.
		ReEnableElementsForFPS(true);

		tfTitle.text = LocalizationManager.Instance.GetLocaleString("friends_title");
		tfSearch.text = LocalizationManager.Instance.GetLocaleString("friends_search");
		tfEnteringSearch.text = LocalizationManager.Instance.GetLocaleString("friends_search");

		tfSendSectionDescription.text =  LocalizationManager.Instance.GetLocaleString("menu_gift_center_outbox_body_label");
		
		// Puts the search box into its idle look. Update swaps the visuals only when the focus
		// state disagrees with this flag.
		searchStrSetToDefault = true;
		focusOnSearchGo.SetActive(false);
		btGiveFocusToInputSearch.gameObject.SetActive(true);

		UIBackgroundController.Instance.logoCanvasGroup.gameObject.SetActive(false);

		string challengeLabel = LocalizationManager.Instance.GetLocaleString("friends_page_challange");
		// Each tab button has normal, over and selected child states with their own label, and all
		// three receive the same text.
		btChallenge.transform.Find("normal/tfLabel").GetComponent<Text>().text = challengeLabel;
		btChallenge.transform.Find("over/tfLabel").GetComponent<Text>().text = challengeLabel;
		btChallenge.transform.Find("selected/tfLabel").GetComponent<Text>().text = challengeLabel;
		string sendLabel = LocalizationManager.Instance.GetLocaleString("friends_page_gifts");
		btSend.transform.Find("normal/tfLabel").GetComponent<Text>().text = sendLabel;
		btSend.transform.Find("over/tfLabel").GetComponent<Text>().text = sendLabel;
		btSend.transform.Find("selected/tfLabel").GetComponent<Text>().text = sendLabel;
		string inboxLabel = LocalizationManager.Instance.GetLocaleString("friends_page_inbox");
		btInbox.transform.Find("normal/tfLabel").GetComponent<Text>().text = inboxLabel;
		btInbox.transform.Find("over/tfLabel").GetComponent<Text>().text = inboxLabel;
		btInbox.transform.Find("selected/tfLabel").GetComponent<Text>().text = inboxLabel;

		sendSection.transform.Find("content/SendGifts/tfTitle").GetComponent<Text>().text = LocalizationManager.Instance.GetLocaleString("gifting_send_gifts_btn_label");
		sendSection.transform.Find("content/RequestGifts/tfTitle").GetComponent<Text>().text = LocalizationManager.Instance.GetLocaleString("gifting_request_gifts_btn_label");
		sendSection.transform.Find("content/InviteFriends/tfTitle").GetComponent<Text>().text = LocalizationManager.Instance.GetLocaleString("friends_invite_propose_title");
		inboxSection.transform.Find("bottomBar/btRequestGifts/tfLabel").GetComponent<Text>().text = LocalizationManager.Instance.GetLocaleString("gifting_request_gifts_btn_title");
		inboxSection.transform.Find("bottomBar/btInviteFriends/tfLabel").GetComponent<Text>().text = LocalizationManager.Instance.GetLocaleString("friends_invite_propose_title");

		Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder);
		Manager<CurrencyBarManager>.Get().SetLerpingActiveForBoth(false);
		Manager<CurrencyBarManager>.Get().CurrencyBar.UpdateInterface();
		Manager<CurrencyBarManager>.Get().SetLerpingActiveForBoth(true);

		// One-time sizing that stretches the rows so a whole number fills the scroller. For
		// example, a height of 1000 at root scale 1, with itemSize 150 and itemsSpace 10, gives
		// 6.25, truncated to 6 rows. Each row becomes (1000 - 60) / 6, about 156.7, and offset
		// becomes (int)(500 - 83.3) = 416.
		if (!isInitialized)
		{
			this.scrollerController = ScrollSection.transform.Find("scroller").gameObject.GetComponent<ScrollerController>();
			this.disactivateItemsOutOfScroll = this.scrollerController.disactivateItemsOutOfScroll;
			this.scrollerContentTransform = ScrollSection.transform.Find("scroller/scrollerContent");
			Vector3[] scrollerWorldCorners = new Vector3[4];
			RectTransform scrollRectGo = this.scrollerController.GetComponent<RectTransform>();
			scrollRectGo.GetWorldCorners(scrollerWorldCorners);
			float scrollerHeight = scrollerWorldCorners[1].y - scrollerWorldCorners[0].y;
			float UIRootScale = UIRoot.Instance.GetComponent<RectTransform>().localScale.y;
			howManyItemsOnScreen = scrollerHeight / UIRootScale / (this.scrollerController.itemSize + this.scrollerController.itemsSpace);
			howManyItemsOnScreen = (int)howManyItemsOnScreen;

			this.scrollerController.itemSize = scrollerHeight / UIRootScale - ((this.scrollerController.itemsSpace) * (int)(howManyItemsOnScreen));
			this.scrollerController.itemSize = this.scrollerController.itemSize / (int)(howManyItemsOnScreen);
			this.scrollerController.offset = (int)(scrollerHeight * .5f / UIRootScale - (this.scrollerController.itemSize * .5f + this.scrollerController.itemsSpace * .5f));

			isInitialized = true;
		}

		// Fill scroller with friends
		searchStr = "";
		searchInputField.text = "";
		// The cache size is captured before FillScroller can enlarge it, so OnDisable can put the
		// original size back.
		spriteCacheSize = SpriteCacheManager.Instance.GetCacheSize(SpriteCacheManager.TEMPORARY_CATEGORY);
		loadingFillScroller.SetActive(false);
		// Any fill still running from a previous showing or search is stopped before the new one
		// starts, since both write to scrollerEntries and the pool.
		StopFillScrollerCoroutine();
		fillScrollerCoroutine = StartCoroutine(FillScroller());

		if (NoEnterAnim != true)
		{
			GameAudioManager.Instance.PlaySound("menu_panel");
		}
		UIManager.Instance.ActivePage.SendMessage("OnBigPanelAppearing", SendMessageOptions.DontRequireReceiver);
		checkIfEnterFinished = true;
		startRemoveMsgSent = false;

		// Without the animation, the animator jumps to normalized time 1 of PopupEnter and the
		// appeared message goes out at once. Otherwise Update sends it when PopupEnter reaches its
		// end.
		if (NoEnterAnim == true)
		{
			anim.Play("PopupEnter", 0, 1f);
			UIManager.Instance.ActivePage.SendMessage("OnBigPanelAppeared", SendMessageOptions.DontRequireReceiver);
			checkIfEnterFinished = false;
		}
		else
		{
			anim.Play("PopupStart");
		}

		// The animator's entering flag holds the popup open. ClosePopupInternal and
		// GoToPageInternal clear it to play the exit.
		anim.SetBool("entering", true);
		exiting = false;

		SoccerPromotions promotionInstance = SoccerPromotions.Instance;
		if (promotionInstance != null)
			promotionInstance.TriggerPromotionEvent("ENTER_PLAY_WITH_FRIENDS");

		// ANALYTICS
		if (SoccerAnalyticsEvents.Instance != null)
			SoccerAnalyticsEvents.Instance.OnUIPlayWithFriendsEnter();

		this.playSection.SetActive(true);

		// Listeners are added on every show and removed in OnHide, keeping each registration
		// paired with one showing.
		SoccerGifts.Instance.FlowEvents.AddListener(this);
		SoccerGifts.Instance.UiRefreshRequestEvents.AddListener(this);

		SetupSection(requestedSection);
	}
	
	private void OnHide(UIPage page)
	{
		SoccerGifts.Instance.FlowEvents.RemoveListener(this);
		SoccerGifts.Instance.UiRefreshRequestEvents.RemoveListener(this);

		// Clears any pending gift interaction, so a flow that never ended cannot lock the next
		// showing.
		UnlockGiftBlocks();

		NoEnterAnim = false;
		
		UIBackgroundController.Instance.logoCanvasGroup.gameObject.SetActive(true);

		UIRoot.Instance.RemoveUserInfoPanel(false);
		
		((FooterHandlerInterface)this).OnHide();

		// Leaves the challenge tab active when hidden, whichever tab was open.
		this.playSection.SetActive(true);
		
		StopFillScrollerCoroutine();

		SoccerAnalyticsEvents.Instance.OnUIPlayWithFriendsExit();
	}

	private void UnlockGiftBlocks()
	{
		userIdOfGiftInteraction = string.Empty;
		blockGo.SetActive(false);
		inboxSection.UnlockScroller();
	}
	
	/// <summary>
	/// Maps pool slot k to entry idx - scrollerPlus + k. A full layout happens when
	/// prevActualItemIdx is -1; otherwise pool items are rotated one step per index moved. Entries
	/// outside the list are parked at position -5, moved out of the content and deactivated. The
	/// handler does nothing during a fill, and prevActualItemIdx is not updated then.
	/// </summary>
	void Signal_OnActualItemChanged(int idx)
	{
		if(fillingScroller == false)
		{
			if(prevActualItemIdx < 0)
			{
				for(int i = 0; i < howManyItemsOnScroller; i++)
				{
					int pos = i;
					int filterIdx = idx + (i - scrollerPlus);
					GameObject itemFromPool = scrollerController.GetItemFromPool(pos, false);
					if(filterIdx >= 0 && filterIdx < scrollerEntries.Count)
					{
						itemFromPool.transform.SetParent(scrollerContentTransform, false);
						itemFromPool.transform.localPosition = scrollerController.IdxToLocalPosition(filterIdx);
						itemFromPool.GetComponent<UIFriendItem>().Setup(scrollerEntries[filterIdx]);
						if(itemFromPool.activeSelf == false)
						{
							itemFromPool.SetActive(true);
						}
					}
					else
					{
						itemFromPool.transform.localPosition = scrollerController.IdxToLocalPosition(-5f);
						itemFromPool.transform.SetParent(scrollerController.transform.parent, false);
						
						if(itemFromPool.activeSelf == true)
						{
							itemFromPool.SetActive(false);
						}
					}
				}
			}
			else if(prevActualItemIdx > idx)
			{
				// Scrolling back: the last pool item moves to the front and shows the entry just
				// before the window. With prev 10, idx 8 and scrollerPlus 5, the window 5..20
				// gains entries 4 and then 3.
				for(int i = 0; i < (prevActualItemIdx - idx); i++)
				{
					GameObject newFirstItem = scrollerController.GetItemFromPool(howManyItemsOnScroller - 1, false);
					scrollerController.ItemsPool().RemoveAt(howManyItemsOnScroller - 1);
					scrollerController.ItemsPool().Insert(0, newFirstItem);

					int filterIdx = prevActualItemIdx - i - scrollerPlus - 1;

					if(filterIdx >= 0 && filterIdx < scrollerEntries.Count)
					{
						newFirstItem.transform.SetParent(scrollerContentTransform, false);
						newFirstItem.transform.localPosition = scrollerController.IdxToLocalPosition(filterIdx);
						newFirstItem.GetComponent<UIFriendItem>().Setup(scrollerEntries[filterIdx]);
						if(newFirstItem.activeSelf == false)
						{
							newFirstItem.SetActive(true);
						}
					}
					else
					{
						newFirstItem.transform.localPosition = scrollerController.IdxToLocalPosition(-5f);
						newFirstItem.transform.SetParent(scrollerController.transform.parent, false);
						
						if(newFirstItem.activeSelf == true)
						{
							newFirstItem.SetActive(false);
						}
					}
				}
			}
			else if(idx > prevActualItemIdx)
			{
				// Scrolling forward: the first pool item moves to the end and shows the entry just
				// past the window. With prev 10, idx 11, 6 rows on screen and scrollerPlus 5, the
				// window 5..20 becomes 6..21 and the moved item gets entry 10 + 0 + 6 + 5 = 21.
				for(int i = 0; i < (idx - prevActualItemIdx); i++)
				{
					GameObject newLastItem = scrollerController.GetItemFromPool(0, false);
					scrollerController.ItemsPool().RemoveAt(0);
					scrollerController.ItemsPool().Add(newLastItem);
					
					int filterIdx = prevActualItemIdx + i + (int)howManyItemsOnScreen + scrollerPlus;

					if(filterIdx >= 0 && filterIdx < scrollerEntries.Count)
					{
						newLastItem.transform.SetParent(scrollerContentTransform, false);
						newLastItem.transform.localPosition = scrollerController.IdxToLocalPosition(filterIdx);
						newLastItem.GetComponent<UIFriendItem>().Setup(scrollerEntries[filterIdx]);
						if(newLastItem.activeSelf == false)
						{
							newLastItem.SetActive(true);
						}
					}
					else
					{
						newLastItem.transform.localPosition = scrollerController.IdxToLocalPosition(-5f);
						newLastItem.transform.SetParent(scrollerController.transform.parent, false);
						
						if(newLastItem.activeSelf == true)
						{
							newLastItem.SetActive(false);
						}
					}
				}
			}
			
			prevActualItemIdx = idx;
		}
	}

	/// <summary>
	/// Ignores the argument and reads the field's trimmed text. A refill starts only when that text
	/// differs from searchStr, so edits that only add spaces do not refill. Update also calls this
	/// when it polls a change.
	/// </summary>
	public void Signal_OnInputFieldChangeText(string str)
	{
		string filteredStr = searchInputField.text.Trim();
		if(searchStr != filteredStr)
		{
			searchStr = filteredStr;
			
			StopFillScrollerCoroutine();
			fillScrollerCoroutine = StartCoroutine(FillScroller());
		}
	}

	public void Signal_OnInputFieldEndEdit(string str)
	{
		
		string filteredStr = searchInputField.text.Trim();
		if(searchStr != filteredStr)
		{
			searchStr = filteredStr;

			StopFillScrollerCoroutine();

			fillScrollerCoroutine = StartCoroutine(FillScroller());
		}
	}

	/// <summary>
	/// Toggles the sections directly, then SetupSection applies the same visibility again along
	/// with the tab states.
	/// </summary>
	public void Signal_OnPlaySectionRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		playSection.SetActive(true);
		sendSection.gameObject.SetActive(false);
		inboxSection.gameObject.SetActive(false);
		SetupSection (Sections.playSection);
	}

	public void Signal_OnSendSectionRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		sendSection.gameObject.SetActive(true);
		inboxSection.gameObject.SetActive(false);
		playSection.SetActive(false);
		SetupSection (Sections.sendGiftSection);
	}

	public void Signal_OnInboxSectionRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		SetupSection(Sections.inboxSection);
	}

	/// <summary>
	/// The currency bar is hidden on the challenge tab and shown on both gift tabs. Entering the
	/// challenge tab refreshes its visible rows, and each tab switches the app to its matching
	/// social state.
	/// </summary>
	public void SetupSection(Sections currentSection)
	{
		inboxSection.gameObject.SetActive(currentSection == Sections.inboxSection);
		sendSection.gameObject.SetActive(currentSection == Sections.sendGiftSection);
		playSection.SetActive(currentSection == Sections.playSection);
		Manager<CurrencyBarManager>.Get().CurrencyBar.gameObject.SetActive(currentSection != Sections.playSection);

		btInbox.SetSelected(currentSection == Sections.inboxSection);
		btChallenge.SetSelected(currentSection == Sections.playSection);
		btSend.SetSelected(currentSection == Sections.sendGiftSection);

		prevSectionBeforeShop = currentSection;

		if (currentSection == Sections.playSection)
			RefreshFriends();

		SoccerAnalyticsEvents.Instance.OnUIPlayWithFriendsSection(currentSection);

		if (currentSection == Sections.inboxSection)
			Manager<AppStateManager>.Get().ChangeState(State.Social_Inbox);
		else if (currentSection == Sections.playSection)
			Manager<AppStateManager>.Get().ChangeState(State.Social_Friends);
		else if (currentSection == Sections.sendGiftSection)
			Manager<AppStateManager>.Get().ChangeState(State.Social_Gift);
	}
	
	/// <summary>
	/// Raises the same promotion event as the normal exit path in Update.
	/// </summary>
	void OnForcedRemove()
	{
		SoccerPromotions promotionInstance = SoccerPromotions.Instance;
		if (promotionInstance != null)
			promotionInstance.TriggerPromotionEvent("LEAVE_PLAY_WITH_FRIENDS");
	}
	
	/// <summary>
	/// Each shop popup appearance adds one to the disable count, and each OnStartRemoveShopPopup
	/// removes one. Elements come back only when the count reaches zero.
	/// </summary>
	void OnShopPopupAppeared()
	{
		DisableElementsForFPS();
	}
	
	void OnStartRemoveShopPopup()
	{
		ReEnableElementsForFPS(false);
	}

	protected void OnBackButtonAction()
	{
		Signal_OnBackRelease();
	}
	
	/// <summary>
	/// Ignored while UI input is invalid or the exit animation is already running.
	/// </summary>
	public void Signal_OnBackRelease()
	{
		if(UIRoot.IsInputValid == false) return;
		if(exiting == true)return;

		GameAudioManager.Instance.PlaySound("click");
		ClosePopupInternal();
	}
	
	/// <summary>
	/// Sends the equipped items to the server before leaving for the main page.
	/// </summary>
	public void Signal_OnHomeRelease()
	{
		if(UIRoot.IsInputValid == false) return;
		if(exiting == true)return;
		
		GameAudioManager.Instance.PlaySound("click");
		ServerConnection.Instance.SendEquippedItems();

		GameAudioManager.Instance.PlaySound("click");
		GoToPageInternal("MainPage");
	}

	public void Signal_OnFriendRelease()
	{
	}
	/// <summary>
	/// Records this page as the customize page's previous page before leaving for the hub.
	/// </summary>
	public void Signal_OnCustomizeRelease()
	{
		if(UIRoot.IsInputValid == false) return;
		if(exiting == true)return;
		
		GameAudioManager.Instance.PlaySound("click");
		UICustomizePage.prevPage = "PlayWithFriendsPage";
		GoToPageInternal("HubPage");
	}
	/// <summary>
	/// Pushes the shop as a popup on top of this page instead of navigating away, so the page stays
	/// loaded underneath.
	/// </summary>
	public void Signal_OnShopRelease()
	{
		if(UIRoot.IsInputValid == false) return;
		if(exiting == true)return;

		GameAudioManager.Instance.PlaySound("click");
		UIShopScrollerPage.shopOpenedFromFooter = true;
		UIManager.Instance.PushPopup("ShopScrollerPage");
	}
	
	/// <summary>
	/// Resets the search text and the idle visuals, drops focus from the field, and refills with
	/// the unfiltered list.
	/// </summary>
	public void Signal_OnClearInputSearch()
	{
		if(exiting == true)return;

		GameAudioManager.Instance.PlaySound("click");
		
		searchStr = "";
		searchInputField.text = "";
		searchInputField.OnDeselect(new UnityEngine.EventSystems.BaseEventData(UnityEngine.EventSystems.EventSystem.current));
		tfSearch.text = LocalizationManager.Instance.GetLocaleString("friends_search");
		tfEnteringSearch.text = LocalizationManager.Instance.GetLocaleString("friends_search");
		searchStrSetToDefault = true;
		focusOnSearchGo.SetActive(false);
		btGiveFocusToInputSearch.gameObject.SetActive(true);
		textFieldBg.SetActive(false);
		
		StopFillScrollerCoroutine();
		fillScrollerCoroutine = StartCoroutine(FillScroller());
	}
	
	public void Signal_OnGiveFocusToInputSearch()
	{
		if(exiting == true)return;
		GameAudioManager.Instance.PlaySound("click");

		searchInputField.OnSelect(new UnityEngine.EventSystems.BaseEventData(UnityEngine.EventSystems.EventSystem.current));
	}
	
	/// <summary>
	/// Hides the scroller content and resets prevActualItemIdx so the next index change lays out
	/// the whole pool. It waits at least one frame, and then for as long as the manager reports a
	/// friends request in progress. After that it builds scrollerEntries in this order: sorted
	/// friends, invitables sorted by name, with invite prompts mixed in among the invitables.
	/// </summary>
	IEnumerator FillScroller()
	{
		fillingScroller = true;
		
		scrollerController.snappingOn = false;
		scrollerController.disactivateItemsOutOfScroll = false;
		scrollerController.scrollerContent.SetActive(false);

		prevActualItemIdx = -1;

		yield return new WaitForEndOfFrame();

		while (PlayWithFriendsManager.Instance.IsFriendsRequesting)
		{
			yield return new WaitForEndOfFrame();
		}

		int cc = 0;
		List<friend_info> friendsList = PlayWithFriendsManager.Instance.GetFriendsList();
		List<FacebookUser> invitableList = PlayWithFriendsManager.Instance.GetInvitableList();

		SortFriendsList(ref friendsList);
		invitableList.Sort(delegate(FacebookUser x, FacebookUser y)
		{
			return string.Compare(x.Name, y.Name);
		});

		scrollerEntries = new List<FriendsData.UIFriendData>();
		int totFriends = friendsList.Count;
		for (int i=0; i<totFriends; i++)
		{
			friend_info friend = friendsList[i];
			// The match is case-insensitive and by substring; an empty search keeps every friend.
			if (searchStr == "" || friend.display_name.ToLower().Contains(searchStr.ToLower()))
			{
				FriendsData.UIFriendData newEntry = new FriendsData.UIFriendData();
				newEntry.friendInfo = friend;
				scrollerEntries.Add(newEntry);
			}
		}

		int[] fbInviteSpamRepeatIntervals = ConfigurationManager.Instance.GetFacebookInviteSpamRepeatIntervals();
		int currentFbInviteSpamRepeatIntervalIdx = 0;
		int fbInviteSpamRepeatCounter = 0;
		int totInvitables = invitableList.Count;
		// Invite prompts are added only when the search is empty, and never after the last
		// invitable. With intervals [3, 5], a prompt follows the 3rd invitable, then the 8th, then
		// every 5th after that, because the last interval is reused. An empty interval array adds
		// no prompts.
		for (int i=0; i<totInvitables; i++)
		{
			FacebookUser invitable = invitableList[i];
			if (searchStr == "" || invitable.Name.ToLower().Contains(searchStr.ToLower()))
			{
				FriendsData.UIFriendData newEntry = new FriendsData.UIFriendData();
				newEntry.facebookUser = invitable;
				scrollerEntries.Add(newEntry);
			}

			if (searchStr == "" && i < totInvitables-1)
			{
				fbInviteSpamRepeatCounter++;
				if (fbInviteSpamRepeatIntervals.Length > 0 && fbInviteSpamRepeatCounter >= fbInviteSpamRepeatIntervals[currentFbInviteSpamRepeatIntervalIdx])
				{
					FriendsData.UIFriendData newEntry = new FriendsData.UIFriendData();
					newEntry.isFbSpamInvite = true;
					scrollerEntries.Add(newEntry);
					fbInviteSpamRepeatCounter = 0;
					
					if (currentFbInviteSpamRepeatIntervalIdx < fbInviteSpamRepeatIntervals.Length-1) // keep using last interval if over
					{
						currentFbInviteSpamRepeatIntervalIdx++;
					}
				}
			}
		}

		// The cache is raised only if it was already non-zero. The limit is 25 for RAM category 0
		// and 250 otherwise, capped by the friend count, but never below the original size. For
		// example, category 0 with 40 friends and an original size of 10 gives Max(Min(25, 40),
		// 10) = 25.
		if (spriteCacheSize > 0) 
		{
			int sizeLimit = MemoryInfo.GetDeviceRamCategory() == 0 ? 25 : 250;
			sizeLimit = Mathf.Min(sizeLimit, totFriends);
			SpriteCacheManager.Instance.SetCacheSize(SpriteCacheManager.TEMPORARY_CATEGORY, Mathf.Max(sizeLimit, spriteCacheSize));
		}

		int howMany = scrollerEntries.Count;
		int howManyChild = scrollerController.ItemsPoolSize();

		// The pool size depends only on the screen rows, not on the entry count, so a short list
		// still gets a full pool of parked items.
		howManyItemsOnScroller = (int)(howManyItemsOnScreen) + this.scrollerPlus + this.scrollerPlus;

		int totScrollerEntries = scrollerEntries.Count;
		int tot = Mathf.Max(howManyItemsOnScroller, totScrollerEntries);
		int itemsCount = 0;
		// Existing pool items are reused up to the current pool size and the rest are instantiated
		// at the row height. Loop steps beyond the pool size only advance itemsCount.
		for (int i=0; i<tot; i++)
		{
			itemsCount++;
			if (i < howManyItemsOnScroller)
			{
				GameObject friendItem;
				if (i < howManyChild)
				{
					friendItem = scrollerController.GetItemFromPool(i, true);
					cc++;
				}
				else
				{
					friendItem = Instantiate(FriendItemPrefab, scrollerController.transform.localPosition, Quaternion.identity) as GameObject;
					friendItem.name = "item" + itemsCount;
					friendItem.transform.SetParent(scrollerContentTransform, false);
					RectTransform friendItemRect = friendItem.GetComponent<RectTransform>();
					friendItemRect.anchoredPosition = Vector2.zero;
					friendItemRect.localScale = Vector3.one;
					friendItemRect.sizeDelta = new Vector2(friendItemRect.sizeDelta.x, this.scrollerController.itemSize);
					cc++;
				}
			}
		

			// yield on multiple frames
			if (i < howMany-1 && cc > 12)
			{
				yield return new WaitForEndOfFrame();
				cc = 0;
			}
		}

		// remove unused objects
		for (int i=howManyChild-1; i>=howManyItemsOnScroller; i--)
		{
			this.scrollerController.DeattachChild(i);
		}

		scrollerController.Init(howMany, 0);

		if (itemsCount > 0)
		{			
			// Drag bounds run from -0.45 to the last starting index plus 0.45, for example 20
			// entries with 6 rows gives 15.45. A list shorter than the screen still gets 0.45.
			scrollerController.SetupMinMaxDragIdx(-.45f, Mathf.Max(.45f, totScrollerEntries - (int)(howManyItemsOnScreen) + 1 + .45f));
			// Cleared before the saved position is restored, so the recycling handler is no longer
			// gated when the index is set.
			fillingScroller = false;

			this.scrollerController.SetScrollActualItemIdx((ScrollerActualItemIdx > 0) ? ScrollerActualItemIdx : 0);
			ScrollerActualItemIdx = 0;
		}

		scrollerController.snappingOn = true;
		scrollerController.disactivateItemsOutOfScroll = disactivateItemsOutOfScroll;
		scrollerController.scrollerContent.SetActive(true);
		fillingScroller = false;
	}
	
	/// <summary>
	/// A stopped coroutine never reaches its own cleanup, so this restores the scroller's
	/// hide-out-of-view flag, shows the content again and clears the filling flag.
	/// </summary>
	void StopFillScrollerCoroutine()
	{
		if(((object)fillScrollerCoroutine) != null)
		{
			StopCoroutine(fillScrollerCoroutine);
			fillScrollerCoroutine = null;
			fillingScroller = false;
			scrollerController.disactivateItemsOutOfScroll = disactivateItemsOutOfScroll;
			scrollerController.scrollerContent.SetActive(true);
		}
	}
	
	/// <summary>
	/// Sets exiting and clears the entering flag. Update then waits for the animator to reach the
	/// PopupStart state before removing the panel.
	/// </summary>
	void ClosePopupInternal()
	{
		if(exiting == true)return;
		
		StopFillScrollerCoroutine();
		
		startRemoveMsgSent = true;
		UIManager.Instance.ActivePage.SendMessage("OnStartRemoveBigPanel", SendMessageOptions.DontRequireReceiver);
		exiting = true;
		anim.SetBool("entering", false);
	}

	/// <summary>
	/// Plays the exit animation and hides the 3D scene, then switches pages right away without
	/// setting exiting.
	/// </summary>
	void GoToPageInternal(string pageName)
	{
		GameAudioManager.Instance.PlaySound("menu_side_panel");
		anim.SetBool("entering", false);
		UI3DManager.Get().HideScene(true);

		UIManager.Instance.GoToPage(pageName);
		GameManager.Instance.OnChangingToPage(pageName, false);
	}
	
	void DisableElementsForFPS()
	{
		disableElementsCounter++;
		
		int totDE = this.disactivablesElements.Count;
		for(int i = 0; i < totDE; i++)
		{
			this.disactivablesElements[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// A forced call zeroes the count. Otherwise the count is decremented, and the elements are
	/// shown only once it reaches zero or below, after which it is clamped back to 0.
	/// </summary>
	void ReEnableElementsForFPS(bool forced = false)
	{
		if(forced == true)
		{
			disableElementsCounter = 0;
		}
		else
		{
			disableElementsCounter--;
		}
		
		if(disableElementsCounter <= 0)
		{
			int totDE = this.disactivablesElements.Count;
			for(int i = 0; i < totDE; i++)
			{
				this.disactivablesElements[i].SetActive(true);
			}
			
			disableElementsCounter = 0;
		}
	}

	/// <summary>
	/// Sends OnStartRemoveBigPanel only if ClosePopupInternal has not, then always sends
	/// OnBigPanelRemoved. The sprite cache is restored only after OnShow has initialized the page
	/// at least once.
	/// </summary>
	void OnDisable()
	{
		if (UIManager.Instance != null && UIManager.Instance.ActivePage != null)
		{
			if(startRemoveMsgSent == false)	UIManager.Instance.ActivePage.SendMessage("OnStartRemoveBigPanel", SendMessageOptions.DontRequireReceiver);
			UIManager.Instance.ActivePage.SendMessage("OnBigPanelRemoved", SendMessageOptions.DontRequireReceiver);
		}

		if (isInitialized) SpriteCacheManager.Instance.SetCacheSize(SpriteCacheManager.TEMPORARY_CATEGORY, spriteCacheSize);
	}

	void Update()
	{
		// Polling catches text changes that did not raise the input field's events.
		if(searchInputField.text.Trim() != searchStr)
		{
			Signal_OnInputFieldChangeText(searchInputField.text);
		}
		removeSearchFocusGo.SetActive(searchStr != "");
		magnifierIcon.SetActive(searchStr == "");
		
		// The placeholder visuals switch only on a change of focus, guarded by
		// searchStrSetToDefault, so they are not reset every frame.
		if(searchInputField.isFocused == true)
		{
			if(searchStrSetToDefault == true)
			{
				tfSearch.text = "";
				searchStrSetToDefault = false;
				focusOnSearchGo.SetActive(true);
				btGiveFocusToInputSearch.gameObject.SetActive(false);
				textFieldBg.SetActive(true);
			}
		}
		else
		{
			if(searchStrSetToDefault == false)
			{
				tfSearch.text = LocalizationManager.Instance.GetLocaleString("friends_search");
				tfEnteringSearch.text = LocalizationManager.Instance.GetLocaleString("friends_search");
				searchStrSetToDefault = true;
				focusOnSearchGo.SetActive(false);
				btGiveFocusToInputSearch.gameObject.SetActive(true);
				textFieldBg.SetActive(false);
			}
		}
		
		if(checkIfEnterFinished == true && exiting == false)
		{
			if(anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterId)
			{
				if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
				{
					UIManager.Instance.ActivePage.SendMessage("OnBigPanelAppeared", SendMessageOptions.DontRequireReceiver);
					checkIfEnterFinished = false;
				}
			}
		}
		
		if(fillingScroller == true)
		{
			if(loadingFillScroller.activeInHierarchy == false)
			{
				loadingFillScroller.SetActive(true);
			}
			
			// Spins the loading indicator clockwise at 150 degrees per second of master delta time
			// while a fill is running.
			loadingFillScroller.transform.Rotate(-Vector3.forward, TimeManager.Instance.MasterSource.DeltaTime * 150f, Space.Self);
		}
		else
		{
			if(loadingFillScroller.activeInHierarchy == true)
			{
				loadingFillScroller.SetActive(false);
			}
		}
		
		// Once exiting, the page waits for the animator to reach the PopupStart state, then raises
		// the leave promotion event and asks the root to remove this panel.
		if(exiting)
		{
			if(anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
			{
				SoccerPromotions promotionInstance = SoccerPromotions.Instance;
				if (promotionInstance != null)
					promotionInstance.TriggerPromotionEvent("LEAVE_PLAY_WITH_FRIENDS");

				UIRoot.Instance.RemovePlayWithFriendsPanel();
			}
		}
	}

	#region FooterHandlerInterface implementation
	void FooterHandlerInterface.Initialize()
	{
	}
	
	void FooterHandlerInterface.Setup()
	{
		// Shows the footer with the friends tab marked as current.
		FooterManager.Instance.Setup(gameObject, FooterBar.FooterStatus.friend);
	}
	
	void FooterHandlerInterface.OnHide()
	{
		FooterManager.Instance.HideBar();
	}
	
	void FooterHandlerInterface.OnHomeClick (object sender, EventArgs e)
	{
		Signal_OnHomeRelease();
	}
	void FooterHandlerInterface.OnFriendClick (object sender, EventArgs e)
	{
	}
	void FooterHandlerInterface.OnCustomizeClick (object sender, EventArgs e)
	{
		Signal_OnCustomizeRelease();
	}
	void FooterHandlerInterface.OnShopClick (object sender, EventArgs e)
	{
		// Logs the footer-to-shop analytics event before opening the shop.
		SoccerAnalyticsEvents.Instance.OnFooterButtonSendingToShop();
		Signal_OnShopRelease();
	}
	#endregion

	#region sender methods for gift btns
	/// <summary>
	/// Returns false without acting while another interaction is pending. The id is taken from
	/// giftData.CoreDetails.Id and routed by gift type: accept and return, fulfil a suggested or a
	/// regular request, or a plain accept.
	/// </summary>
	public bool OnAcceptGift(UIGiftData uiGiftData)
    {
		if (!string.IsNullOrEmpty(userIdOfGiftInteraction)) return false;
        userIdOfGiftInteraction = uiGiftData.giftData.CoreDetails.Id;
		if (uiGiftData.giftType == UIGiftData.GiftType.GIFT_TO_ACCEPT_AND_RETURN)
        {
            SoccerGifts.Instance.AcceptGiftAndReturn(userIdOfGiftInteraction);
        }
        else if (uiGiftData.giftType == UIGiftData.GiftType.GIFT_TO_SEND)
        {
            if (uiGiftData.giftData.IsSuggestedGift)
            {
                SoccerGifts.Instance.AcceptGiftRequestSuggestion(userIdOfGiftInteraction);
            }
            else
            {
                SoccerGifts.Instance.AcceptGiftRequest(userIdOfGiftInteraction);
            }
        }
        else // regular gift accept
        {
            SoccerGifts.Instance.AcceptGift(userIdOfGiftInteraction);
        }
		return true;
	}

	/// <summary>
	/// Does not record userIdOfGiftInteraction, because the AcceptAll flow collects its ids from
	/// the inbox entries instead.
	/// </summary>
	public void OnAcceptAll()
	{
		SoccerGifts.Instance.AcceptAll();
	}

	/// <summary>
	/// Sends to one user and records that id so the flow-end handler knows which row to refresh.
	/// </summary>
	public void SendGift(string userId)
	{
		if (!string.IsNullOrEmpty(userIdOfGiftInteraction)) return;
		userIdOfGiftInteraction = userId;
		SoccerGifts.Instance.SendGifts(new List<string> {userId});
	}
	#endregion

	#region receivers for gift events
	/// <summary>
	/// Collecting flows freeze currency bar updates, and input is blocked for every flow. When the
	/// inbox is visible it also locks its scroller and receives the ids involved.
	/// </summary>
	void SoccerGifts.FlowEventsListener.OnGiftFlowBegin(GiftsManager.Flow flow)
	{
		if (GiftsManager.IsACollectingFlow(flow)) 
			Manager<CurrencyBarManager>.Get().SetUpdateInterfaceEnabled(false);

		ActivateBlock();

		if (inboxSection.gameObject.activeInHierarchy)
		{
			inboxSection.LockScroller();
			inboxSection.OnGiftFlowBegin(flow, GetUserIdsToHandleForGifts(flow));
		}
	}

	/// <summary>
	/// The ids are gathered before the interaction id is cleared, because
	/// GetUserIdsToHandleForGifts reads that field.
	/// </summary>
	void SoccerGifts.FlowEventsListener.OnGiftFlowEnd(GiftsManager.Flow flow, bool success)
	{
		HandleFlowEnd(flow, GetUserIdsToHandleForGifts(flow));
		userIdOfGiftInteraction = string.Empty;
	}

	/// <summary>
	/// For AcceptAll, returns every inbox entry's user id. Otherwise it returns a one-element list
	/// holding the recorded interaction id, which is empty if none was recorded.
	/// </summary>
	private List<string> GetUserIdsToHandleForGifts(GiftsManager.Flow flow)
	{
		if (flow == GiftsManager.Flow.AcceptAll)
		{
			return inboxSection.GetUserIdsOfEveryScrollerEntry();
		}
		else
		{
			List<string> result = new List<string>();
			result.Add(userIdOfGiftInteraction);
			return result;
		}
	}

	/// <summary>
	/// Routes the end of a flow to whichever tab is visible. When neither the challenge tab nor the
	/// inbox is showing, it re-enables currency updates and unblocks input itself.
	/// </summary>
	private void HandleFlowEnd(GiftsManager.Flow flow, List<string> facebookIds)
	{
		if (playSection.activeInHierarchy)
			HandleGiftSentInPlaySection(facebookIds);
		else if (inboxSection.gameObject.activeInHierarchy)
			inboxSection.OnGiftFlowEnd(flow, facebookIds);
		else
		{
			Manager<CurrencyBarManager>.Get().SetUpdateInterfaceEnabled(true);
			DeactivateBlock();
		}
	}

	/// <summary>
	/// Refreshes only the pool items whose friend id took part in the flow. The sent effect plays
	/// only when the root's send-gifts panel is not visible, and input is unblocked afterward.
	/// </summary>
	private void HandleGiftSentInPlaySection(List<string> facebookIds)
	{
		int totItems = scrollerController.ItemsPoolSize();
		List<GameObject> pool = scrollerController.ItemsPool();
		for (int i=0; i<totItems; i++)
		{
			UIFriendItem uiFriendItem = pool[i].GetComponent<UIFriendItem>();
			FriendsData.UIFriendData data = uiFriendItem.GetUIFriendData();
			if (data.friendInfo == null)
				continue;
			if (facebookIds.Contains(data.friendInfo.user_id))
			{
				uiFriendItem.Setup(data);
				if (!UIRoot.Instance.sendGiftsPanel.activeInHierarchy) uiFriendItem.TriggerGiftSentFx();
			}
		}
		DeactivateBlock();
	}

	/// <summary>
	/// Refills the inbox only when it is visible and no gift flow is holding the blocker, so
	/// entries are not rebuilt in the middle of a flow.
	/// </summary>
	void SoccerGifts.UiRefreshRequestListener.OnUiRefreshRequested()
	{
		bool isBlocked = blockGo.activeInHierarchy;
		if (inboxSection.gameObject.activeInHierarchy && !isBlocked) inboxSection.RefillScroller();
	}
	#endregion
}
