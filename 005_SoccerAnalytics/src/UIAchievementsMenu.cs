/*
 * Shows the achievements popup as a scrolling list that reuses a small pool of row objects. OnShow
 * takes a snapshot of the achievement list, measures how many rows fit in the viewport and starts
 * FillScroller. FillScroller builds the pool over several frames while a spinner turns. After
 * that, each scroll index change goes to Signal_OnActualItemChanged, which moves pool rows from
 * one end to the other and rebinds only those rows. Back starts the exit animation, and Update
 * removes the menu and pops the app state once the animator reaches the exit state. Configure sets
 * whose data is shown and is read by OnShow, so it must run first.
 */
using UnityEngine;
using StateManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class UIAchievementsMenu : MonoBehaviour
{
    public Text tfAchievements;
    public Text tfTotalAchies;
    
    public GameObject backButton;
    public GameObject AchiItemPrefab;
    public Text tfTitle;   
    public GameObject ScrollSection;    
    public GameObject loadingFillScroller;

    public Animator anim;

    /// <summary>
    /// Static, so it is shared by every instance. When true, OnShow jumps the enter animation to
    /// its last frame and does not wait for it to finish.
    /// </summary>
    public static bool NoEnterAnim = false;
    /// <summary>
    /// Update compares these hashes with layer 0's current fullPathHash. Reaching PopupStart while
    /// exiting means the closing transition has finished.
    /// </summary>
    private static int pageEnterId = Animator.StringToHash("Base Layer.PopupEnter");   
    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    private bool isInitialized;
	private Transform scrollerContentTransform;
	private ScrollerController scrollerController;
    private bool disactivateItemsOutOfScroll;
	private Scrollbar scrollBar;
    /// <summary>
    /// The number of whole rows that fit in the viewport, truncated in OnShow but stored as a
    /// float.
    /// </summary>
    private float howManyItemsOnScreen;  
	/// <summary>
	/// Spare rows kept above and below the visible ones, so the pool holds rows on screen plus
	/// twice this value.
	/// </summary>
	private int scrollerPlus = 1;
	private List<Achievement> scrollerEntries;
	/// <summary>
	/// Stays -1 until FillScroller sets the pool size.
	/// </summary>
	private int howManyItemsOnScroller = -1;
	/// <summary>
	/// A value of -1 makes the next index change rebind every pool row instead of shifting rows.
	/// </summary>
	private int prevActualItemIdx = -1;
	/// <summary>
	/// True while FillScroller runs. It blocks index-change handling and makes Update show the
	/// spinner.
	/// </summary>
	private bool fillingScroller = false;
    private Coroutine fillScrollerCoroutine = null;
    private bool exiting;
    private bool checkIfEnterFinished;
    private bool subscribedToManager;
    /// <summary>
    /// The number of reward collect requests minus completed collections, never below zero.
    /// </summary>
    private int collectWaiting = 0;
    private bool isOtherUserData;
    private bool showingMyData;
    private soccer.user_data customData;
    /// <summary>
    /// A cached list snapshot, reused on every show until InvalidateAchievementsUI sets it back to
    /// null.
    /// </summary>
    private List<Achievement> internalListCopy = null;

    protected void OnBackButtonAction()
    {
        if (exiting) return;

        Signal_OnBackRelease();
    }
    public void Configure(bool _showingMyData,soccer.user_data _customData)
    {
        customData = _customData;
        showingMyData = _showingMyData;
    }
    private void OnShow(UIPopup popup)
    {
        Manager<AppStateManager>.Get().ChangeState(State.UserProfilePanel, "Achievements");

        tfAchievements.text = LocalizationManager.Instance.GetLocaleString("achievements");


        // Another user's data is used only when it is not my data and customData was supplied.
        // Otherwise the counts fall back to the local user.
        isOtherUserData = !showingMyData && customData != null;

        // The flag stops the two handlers from being added again each time the popup is shown.
        if(!subscribedToManager)
        {
            AchievementsManager.Instance.OnAchievementRewardCollected += AchievementManager_OnAchievementRewardCollected;
            AchievementsManager.Instance.OnAchievementRewardCollectRequest += Instance_OnAchievementRewardCollectRequest;
            subscribedToManager = true;
        }


        // Loads the other user's achievements into the manager before the snapshot and counts
        // below read from it.
        if (isOtherUserData)
            AchievementsManager.Instance.SetUpAchievementsForOtherUser(customData.achievements_data);

        // The snapshot is taken only when no cached copy exists.
        if (internalListCopy == null)
            internalListCopy = AchievementsManager.Instance.GetAchievementsListCopy(false);
        

        var completed_achievements_count = AchievementsManager.Instance.GetCompletedAchievementsCount(isOtherUserData, false);

        // Rich-text counter with completed achievements in yellow and the total in white, for
        // example "3 / 20".
        var totalAchievesString = "<color=#FEFE01>" + completed_achievements_count + "</color>" + " / " +
                "<color=#FFFFFF>" + AchievementsManager.Instance.GetTotalAchievementsCount(false) + "</color>";

        tfTotalAchies.text = totalAchievesString;

        backButton.SetActive(true);

        // The layout is measured only on the first show and reused afterwards.
        if (!isInitialized)
        {
			scrollerController = ScrollSection.transform.Find("scroller").gameObject.GetComponent<ScrollerController>();
            disactivateItemsOutOfScroll = scrollerController.disactivateItemsOutOfScroll;
            scrollBar = ScrollSection.transform.Find("scrollBar").gameObject.GetComponent<Scrollbar>(); 
			scrollerContentTransform = ScrollSection.transform.Find("scroller/scrollerContent");
				
			Vector3[] v = new Vector3[4];
            var scrollerControllerRectTransform = scrollerController.GetComponent<RectTransform>();
            scrollerControllerRectTransform.GetWorldCorners(v);
			float localScaleOfCanvas = UIRoot.Instance.GetComponent<RectTransform>().localScale.y;
            // GetWorldCorners gives bottom-left then top-left first, so this is the viewport
            // height in world units. Dividing it by the canvas scale converts it back to canvas
            // units.
            float scrollerHeight = (v[1].y - v[0].y);
            // Example: height 900 at scale 0.5 gives 1800 units, and with itemSize 200 plus
            // itemsSpace 25 that makes 1800 / 225 = 8 rows.
            howManyItemsOnScreen = scrollerHeight / localScaleOfCanvas / (scrollerController.itemSize + scrollerController.itemsSpace);
			howManyItemsOnScreen = (int)howManyItemsOnScreen;
            // The distance from the viewport centre to the centre of a row slot. With the numbers
            // above it is 900 - 112.5 = 787.5, truncated to 787.
            scrollerController.offset = (int)(scrollerHeight * 0.5f / localScaleOfCanvas - (scrollerController.itemSize * 0.5f + scrollerController.itemsSpace*0.5f));

            isInitialized = true;
        }
  		loadingFillScroller.SetActive(false);		
        SetupScrollSection();

        GameAudioManager.Instance.PlaySound("menu_panel");

        // Update clears this flag once the enter state reaches normalizedTime 1.
        checkIfEnterFinished = true;

        if (NoEnterAnim)
        {
            anim.Play("PopupEnter", 0, 1f);
            checkIfEnterFinished = false;
        }
        else
            anim.Play("PopupStart");

        anim.SetBool("entering", true);

        // Reset here so that Back and the exit check in Update work again after the popup is
        // reopened.
        exiting = false;
    }
    private void OnHide(UIPopup popup)
    {
        UIUserProfilePanel.panelStillOpened = false;        
    }

    void Instance_OnAchievementRewardCollectRequest(object sender, AchievementsManager.AchievementEventArgs e)
    {        
        collectWaiting++;
    }

    /// <summary>
    /// Refreshes the counter after each collected reward. The pending count is clamped at zero in
    /// case a collection arrives without a counted request.
    /// </summary>
    void AchievementManager_OnAchievementRewardCollected(object sender, AchievementsManager.AchievementEventArgs e)
    {
        var completed_achievements_count = AchievementsManager.Instance.GetCompletedAchievementsCount(isOtherUserData, false);             

        var totalAchievesString = "<color=#FEFE01>" + completed_achievements_count + "</color>" + " / " +
                "<color=#FFFFFF>" + AchievementsManager.Instance.GetTotalAchievementsCount(false) + "</color>";

        tfTotalAchies.text = totalAchievesString;

        collectWaiting--;
        if (collectWaiting < 0)
            collectWaiting = 0;
    }

   
    /// <summary>
    /// Ignored while input is invalid or a close is already under way. The badge on the profile
    /// panel is refreshed only for the local user's data.
    /// </summary>
    public void Signal_OnBackRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        if (exiting) return;

        if (isOtherUserData)
        {
            backButton.gameObject.SetActive(false);            
            UIRoot.Instance.UserProfilePanel.GetComponent<UIUserProfilePanel>().ActivateChildren();
        }
		else 
        {
			UIRoot.Instance.UserProfilePanel.GetComponent<UIUserProfilePanel>().ActivateChildren();           
            UIRoot.Instance.UserProfilePanel.GetComponent<UIUserProfilePanel>().UpdateAchievementsBadge();
        }

        GameAudioManager.Instance.PlaySound("click");

        ClosePopupInternal();               

        var ftMan = FooterManager.Instance;
        // The footer is rebuilt only when the active page handles footers. Its status comes from
        // the first active page in the order shop, main, hub, play-with-friends, and otherwise is
        // otherPage.
        if (ftMan != null && UIManager.Instance.ActivePage !=null && UIManager.Instance.ActivePage.GetComponent<FooterHandlerInterface>() != null)
        {
            var footerStatus = FooterBar.FooterStatus.otherPage;
			if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
				footerStatus = FooterBar.FooterStatus.shop;
			else if (UIRoot.Instance.MainPage.gameObject.activeInHierarchy)
				footerStatus = FooterBar.FooterStatus.main;	
			else if (UIRoot.Instance.HubPage.gameObject.activeInHierarchy)
				footerStatus = FooterBar.FooterStatus.customize;
			else if (UIRoot.Instance.PlayWithFriendsPage.gameObject.activeInHierarchy)
				footerStatus = FooterBar.FooterStatus.friend;	
			ftMan.Setup(UIManager.Instance.ActivePage.gameObject, footerStatus);
        }
    }
    /// <summary>
    /// Plays the click sound and nothing else.
    /// </summary>
    public void Signal_OnInfoRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        if (exiting) return;

        GameAudioManager.Instance.PlaySound("click");
    }
   

    /// <summary>
    /// idx is the first row the scroller shows, and pool slot i displays entry idx + i -
    /// scrollerPlus. With 8 rows and a pool of 10, idx 0 maps the slots to entries -1 through 8.
    /// </summary>
    private void Signal_OnActualItemChanged(int idx)
    {       
        // Returns early while the pool is being built, because the slot count and entries are not
        // set yet.
        if (fillingScroller)
            return;

        if (prevActualItemIdx < 0)
        {           
            for (int i = 0; i < howManyItemsOnScroller; ++i)
            {
				int itIdx = i;
                int masterIdx = idx + i - scrollerPlus;

                var item = scrollerController.GetItemFromPool(itIdx);

                // A slot with no entry is parked at the position for index -5, moved out of the
                // content under the scroller's parent, and hidden.
                if (masterIdx < 0 || masterIdx >= scrollerEntries.Count)
                {
                    item.transform.localPosition = scrollerController.IdxToLocalPosition(-5);                    
                    item.transform.SetParent(scrollerController.transform.parent, false);
                    if (item.activeSelf)
                        item.SetActive(false);
                }
                else
                {                    
                    item.transform.localPosition = scrollerController.IdxToLocalPosition(masterIdx);                                          
                    
                    item.GetComponent<UIAchievementItem>().Setup(scrollerEntries[masterIdx], isOtherUserData, showingMyData);                    

                    if (!item.activeSelf)
                        item.SetActive(true);
                }
            }
        }
        else if (prevActualItemIdx > idx)
        {
            for (int i = 0; i < prevActualItemIdx - idx; ++i)
            {
                var dbgte = scrollerController.GetItemFromPool(howManyItemsOnScroller - 1);
                scrollerController.ItemsPool().RemoveAt(howManyItemsOnScroller - 1);
                scrollerController.ItemsPool().Insert(0, dbgte);

                int masterIdx = prevActualItemIdx - i - scrollerPlus - 1;                                

                if (masterIdx < 0 ||  masterIdx >= scrollerEntries.Count)
                {
                    dbgte.transform.localPosition = scrollerController.IdxToLocalPosition(-5);
                    dbgte.transform.SetParent(scrollerController.transform.parent, false);
                    if (dbgte.activeSelf)
                        dbgte.SetActive(false);
                }
                else
                {                    
                    dbgte.transform.localPosition = scrollerController.IdxToLocalPosition(masterIdx);                    

                    dbgte.GetComponent<UIAchievementItem>().Setup(scrollerEntries[masterIdx], isOtherUserData, showingMyData);
                    

                    if(!dbgte.activeSelf)
                        dbgte.SetActive(true);
                }
            }
        }
        else if (idx > prevActualItemIdx)
        {
            for (int i = 0; i < idx - prevActualItemIdx; ++i)
            {
                var chld = scrollerController.GetItemFromPool(0);
                scrollerController.ItemsPool().RemoveAt(0);
                scrollerController.ItemsPool().Add(chld);

                int masterIdx = prevActualItemIdx + i + (int)howManyItemsOnScreen + scrollerPlus;                

                if (masterIdx < 0 || masterIdx >= scrollerEntries.Count)
                {
                    chld.transform.localPosition = scrollerController.IdxToLocalPosition(-5);
                    chld.transform.SetParent(scrollerController.transform.parent, false);
                    if (chld.activeSelf)
                        chld.SetActive(false);
                }
                else
                {                    
                    chld.transform.localPosition = scrollerController.IdxToLocalPosition(masterIdx);                                       

                    chld.GetComponent<UIAchievementItem>().Setup(scrollerEntries[masterIdx], isOtherUserData, showingMyData);
                

                    if (!chld.activeSelf)
                        chld.SetActive(true);
                }
            }
        }
  
        // Stored so the next call can shift the rows by the difference.
        prevActualItemIdx = idx;
    }
    /// <summary>
    /// Only starts the exit. The menu is removed later, in Update, when the animator reaches the
    /// exit state.
    /// </summary>
    private void ClosePopupInternal()
    {
        if (exiting)
            return;

        if (!isOtherUserData)
            UIRoot.Instance.UserProfilePanel.RestoreBtns();

        // Stopping the fill here restores the scroller flags the coroutine changed.
        StopFillScrollerCoroutine();
        GameAudioManager.Instance.PlaySound("menu_panel");
        exiting = true;
        anim.SetBool("entering", false);
    }

	private void SetupScrollSection()
	{
        StopFillScrollerCoroutine();
        // Any fill still running is stopped first, so two coroutines never build the pool at once.
        fillScrollerCoroutine = StartCoroutine(FillScroller());
	}

    /// <summary>
    /// A stopped coroutine never reaches its own cleanup at the end, so this restores the
    /// deactivation flag and shows the content again.
    /// </summary>
    private void StopFillScrollerCoroutine()
    {
        if (fillScrollerCoroutine != null)
        {
            StopCoroutine(fillScrollerCoroutine);
            fillScrollerCoroutine = null;
            fillingScroller = false;
            scrollerController.disactivateItemsOutOfScroll = disactivateItemsOutOfScroll;
            scrollerController.scrollerContent.SetActive(true);
        }
    }
	/// <summary>
	/// Hides the content and scrollbar, waits one frame, then reuses or creates rows until the pool
	/// holds howManyItemsOnScroller. It then sets up the scroller, the drag bounds and the starting
	/// row, and restores everything it hid.
	/// </summary>
	private IEnumerator FillScroller()
	{
		fillingScroller = true;

		scrollerController.snappingOn = false;

        //disabilito temporaneamente dsabilito items out
        scrollerController.disactivateItemsOutOfScroll = false;

        scrollerController.scrollerContent.SetActive(false);		
        scrollBar.gameObject.SetActive(false);

		prevActualItemIdx = -1;
        
        yield return new WaitForEndOfFrame();

		int cc = 0;
        
		int howMany = internalListCopy.Count;
	

		int howManyChild = scrollerController.ItemsPoolSize();
		
		
		// For example, 8 rows on screen plus 1 spare on each side gives 10 pool rows.
		howManyItemsOnScroller = (int)howManyItemsOnScreen + scrollerPlus+scrollerPlus;

		scrollerEntries = internalListCopy;

		int totScrollerEntries = scrollerEntries.Count;

		// Only the first howManyItemsOnScroller passes fetch or create rows. The later passes only
		// increase itemsCount.
		int tot = Mathf.Max(howManyItemsOnScroller, totScrollerEntries);

		int itemsCount = 0;
		for (int i = 0; i < tot; ++i)
		{
			++itemsCount;
			
			if (i < howManyItemsOnScroller)
			{
				GameObject item;
				if (i < howManyChild)
				{
					item = scrollerController.GetItemFromPool(i, true);
					++cc;
				}
                else
                {                    

                    item = Instantiate(AchiItemPrefab, scrollerController.transform.localPosition, Quaternion.identity);
					item.name = "item" + itemsCount;
					item.transform.SetParent(scrollerContentTransform, false);

					RectTransform rectTransform = item.GetComponent<RectTransform>();
					rectTransform.anchoredPosition = new Vector2();
					rectTransform.localScale = Vector3.one;

                    rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, scrollerController.itemSize);

					++cc;

                }
            
			}
			// Yields after every four rows fetched or created, except on the last entry, to spread
			// the work over frames.
			if ((i < howMany - 1) && (cc > 3))
			{
				yield return new WaitForEndOfFrame();
				cc = 0;
			}
		}

		// Pool rows beyond the number of entries are detached. For example, 10 pooled rows and 3
		// entries detaches slots 9 down to 3.
		for (int i = howManyChild - 1; i >= howMany; --i)
		{
			scrollerController.DeattachChild(i);
		}
		scrollerController.Init(howMany, 0);

		if (itemsCount > 0)
		{
			// The drag range runs from -0.45 to entries - rows on screen + 1.45, and the upper
			// bound is never below 0.45. For example, 20 entries and 8 rows gives 13.45.
			scrollerController.SetupMinMaxDragIdx(-0.45f, Mathf.Max(0.45f, totScrollerEntries - howManyItemsOnScreen + 1 + 0.45f));

			// Cleared before the scroll position is set, because Signal_OnActualItemChanged
			// returns early while this is true.
			fillingScroller = false;

            scrollerController.SetScrollActualItemIdx(0);

            // Scrolls to the first collectable achievement but keeps a full screen of rows
            // visible. For example, with 20 entries and 8 visible, a collectable at 17 scrolls to
            // 12.
            if (AchievementsManager.Instance.GetCollectableAchievementsCount(false) > 0)
            {
                var viewRRectTransfotm = scrollerController.GetComponent<RectTransform>();

                // This count uses the viewport and prefab rect heights, not howManyItemsOnScreen.
                int countVisibleAchiItems = (int)(viewRRectTransfotm.rect.height / AchiItemPrefab.GetComponent<RectTransform>().rect.height);
            
                for(int i = 0; i < internalListCopy.Count; i++)
                {
                    if (internalListCopy[i].GetIsCollectable(false))
                    {
                        if (i >= internalListCopy.Count - countVisibleAchiItems)
                            scrollerController.SetScrollActualItemIdx(internalListCopy.Count - countVisibleAchiItems);
                        else
                            scrollerController.SetScrollActualItemIdx(i);
                        break;
                    }
                    
                }           

            }

		}

		scrollerController.snappingOn = true;

        //riabilito items out
        scrollerController.disactivateItemsOutOfScroll = disactivateItemsOutOfScroll;

        scrollerController.scrollerContent.SetActive(true);

		// The scrollbar is shown only when there are more entries than rows that fit on screen.
		scrollBar.gameObject.SetActive(howManyItemsOnScreen < totScrollerEntries);

        RectTransform scrollerControllerRectTransform = scrollerController.GetComponent<RectTransform>();

        // The viewport's right inset is wider when the scrollbar is shown, and it is assigned only
        // when it changes.
        float offsetMaxX = howManyItemsOnScreen < totScrollerEntries ? -28 : -18;

        if (offsetMaxX != scrollerControllerRectTransform.offsetMax.x)
            scrollerControllerRectTransform.offsetMax = new Vector2(offsetMaxX, scrollerControllerRectTransform.offsetMax.y);
        
		fillingScroller = false;
	}


    /// <summary>
    /// Each frame this tracks the end of the enter animation, shows and spins the loading indicator
    /// while filling, and finishes the close.
    /// </summary>
    private void Update()
	{
        if (checkIfEnterFinished && !exiting)
        {
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageEnterId)
            {
                if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
                {
                    checkIfEnterFinished = false;
                }

            }
        }

        if (fillingScroller)
        {
            if (!loadingFillScroller.activeInHierarchy)
			    loadingFillScroller.SetActive(true);

			// Turns the spinner 150 degrees per second of the master time source.
			loadingFillScroller.transform.Rotate(-Vector3.forward, TimeManager.Instance.MasterSource.DeltaTime * 150, Space.Self);
        }
		else if (loadingFillScroller.activeInHierarchy)
			loadingFillScroller.SetActive(false);

        if (exiting)
        {
            // Once exiting reaches PopupStart, the menu removes itself and the app state goes back
            // one step.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {                       
                UIUserProfilePanel.panelStillOpened = false;
                UIRoot.Instance.RemoveAchievementsMenu();                
                Manager<AppStateManager>.Get().Back(true, false, false);
            }
        }
    }

    /// <summary>
    /// While the popup is visible this closes it at once, with no exit animation. It always drops
    /// the snapshot, so the next show copies a fresh list.
    /// </summary>
    public void InvalidateAchievementsUI()
    {        
        if (gameObject.activeInHierarchy)
        {
            UIUserProfilePanel.panelStillOpened = false;
            UIRoot.Instance.RemoveAchievementsMenu();
            Manager<AppStateManager>.Get().Back(true, false, false);
        }
            

        internalListCopy = null;
    }
}
