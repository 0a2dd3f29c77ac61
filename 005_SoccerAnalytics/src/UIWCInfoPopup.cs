/*
 * Runs a tabbed info popup for the active special event. On show it returns to tab 0, fills the
 * prize scroller, rebuilds the info tab and sizes the layout by whether a VIP pass can be bought.
 * Tab taps swap the visible tab object and its button, start or stop the info tab's prize
 * animations, and report the tab to the app state manager. Closing has two phases: the exiting
 * flag sets the animator's "entering" bool to false, and Update tears everything down once layer 0
 * reports the PopupStart state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIWCInfoPopup : MonoBehaviour
{
    [SerializeField] private Animator anim;
    /// <summary>
    /// Indexed in step with buttons by SetTabsForIndex, so buttons needs at least as many entries
    /// as this list. Entry 0 is treated as the info tab, whose prize animations follow its
    /// visibility.
    /// </summary>
    [SerializeField] private List<GameObject> tabsList;
    [SerializeField] private List<ButtonStateSwapper> buttons;
    [SerializeField] private PoolingScroller scroller;
    [SerializeField] private UIWcInfoTab infoTab;
    [SerializeField] private Image ticketImg;

    [Header("Selected Colors")]
    [SerializeField]
    private ColorBlock selectedColors;

    [Header("Unselected Colors")]
    [SerializeField]
    private ColorBlock unselectedColors;

    [Header("Vip - Rules tab")]
    [SerializeField] private Text tfVipPassDesc;
    [SerializeField] private Text tfVipPassLabel;
    [SerializeField] private Text tfNew;
    [SerializeField] private GameObject vipBt;

    [Header("Dynamic settings parameters")]
    [SerializeField]
    private RectTransform root;

    /// <summary>
    /// Set by ClosePopupInternal and cleared by OnShow. While it is true, Update polls the animator
    /// and repeated close requests are ignored.
    /// </summary>
    bool exiting = false;
    /// <summary>
    /// Index of the tab now shown. Signal_OnTabRelease ignores a tap on it, and OnShow resets it to
    /// 0.
    /// </summary>
    int prevActiveTab = 0;
    float vipHeight = 926f; //vip height
    float nonVipHeight = 770f; //no vip height

    /// <summary>
    /// Full-path hash, compared against layer 0's fullPathHash in Update. It is static, so the hash
    /// is computed once for all instances.
    /// </summary>
    static private int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    /// <summary>
    /// Reports the "InfoTab" state first, because the popup always opens on tab 0. exiting is
    /// cleared last, so a close still pending from an earlier show stops driving Update.
    /// </summary>
    void OnShow(UIPopup popup)
	{
        Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventChampionshipInfoPopup, "InfoTab");
        prevActiveTab = 0;
        SetTabsForIndex(prevActiveTab);
        SetupPrizeScroller();
        SetupInfo();
        SetupVip();

        ticketImg.sprite = Manager<UIData>.Get().GetSpecialEventTicketIcon();
        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        GameAudioManager.Instance.PlaySound("menu_panel");
        exiting = false;
    }

    // Set vip pass, new events
    private void SetupVip()
    {
        // The "new" badge is shown with the label_new text only for the two event ids listed
        // below. For any other event it is hidden, unless the VIP-owner branch further down turns
        // it back on.
        int eventId = Manager<SpecialEventsManager>.Get().GetActiveEvent().thisEventId;

        // Si el evento es el de 20191213(id: 1017) or 20191215(id:1018)
        if (eventId == 1017 || eventId == 1018)
        {
            if (!tfNew.transform.parent.gameObject.activeSelf)
            {
                tfNew.transform.parent.gameObject.SetActive(true);
            }
            tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new");
        }
        else
        {
            if (tfNew.transform.parent.gameObject.activeSelf)
            {
                tfNew.transform.parent.gameObject.SetActive(false);
            }
        }

        // Events without VIP use the shorter layout height and return early, so the VIP texts and
        // button keep whatever state they had.
        if (!Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(eventId)) //Is not vip and can't buy a vip pass
        {
            root.sizeDelta = new Vector2(root.sizeDelta.x, nonVipHeight);
            return;
        }

        // Owners get the short height. The "new" badge is reused to show the owned label, the
        // description is reset to full scale and the buy button is hidden.
        if (Manager<SpecialEventsManager>.Get().HasVipPass(eventId)) //Is already vip
        {
            root.sizeDelta = new Vector2(root.sizeDelta.x, nonVipHeight);
            if (!tfNew.transform.parent.gameObject.activeSelf)
            {
                tfNew.transform.parent.gameObject.SetActive(true);
            }
            tfNew.text = LocalizationManager.Instance.GetLocaleString("vip_pass_owned");
            tfVipPassDesc.text = LocalizationManager.Instance.GetLocaleString("you_are_vip");
            tfVipPassDesc.rectTransform.localScale = Vector3.one;
            if (vipBt.gameObject.activeSelf)
            {
                vipBt.SetActive(false);
            }
        }
        else //Can buy vip pass
        {
            // Buyers get the taller layout, and the description shrinks to 0.8 scale to fit beside
            // the visible buy button.
            root.sizeDelta = new Vector2(root.sizeDelta.x, vipHeight);
            
            tfVipPassLabel.text = LocalizationManager.Instance.GetLocaleString("vip_pass_label");
            tfVipPassDesc.text = LocalizationManager.Instance.GetLocaleString("vip_pass_desc");
            tfVipPassDesc.rectTransform.localScale = Vector3.one * 0.8f;
            if (!vipBt.gameObject.activeSelf)
            {
                vipBt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Copies the typed prize entries into a List&lt;object&gt; for Populate. With no active event
    /// the scroller is left untouched.
    /// </summary>
    private void SetupPrizeScroller()
    {
        List<object> prizeList = new List<object>();

        if (Manager<SpecialEventsManager>.Get().HasActiveEvent())
        {
            int eventId = Manager<SpecialEventsManager>.Get().GetActiveEvent().thisEventId;

            List<wcPrizeEntry.wcPrizeEntryData> prizes = ConfigurationManager.Instance.GetSeasonalLeadeboardPrize(eventId);
            
            for (int i = 0; i < prizes.Count; i++)
            {
                prizeList.Add(prizes[i]);
            }

            scroller.Populate(prizeList, prizeList.Count);
        }
    }

    private void SetupInfo()
    {
        infoTab.Show();
    }

    /// <summary>
    /// Same guard as ClosePopupInternal, so a back press during the exit animation does nothing.
    /// </summary>
    protected void OnBackButtonAction()
	{
		if( exiting )
			return;

		ClosePopupInternal();
	}
    
    private void ClosePopupInternal()
    {
        if( exiting )
			return;
        
		exiting			= true;
		// Dropping "entering" lets the animator leave the open state. Update finishes the close
		// once layer 0 is at PopupStart.
		anim.SetBool("entering", false);
    }

    /// <summary>
    /// Example with three tabs and index 1: the info tab's animations stop and tab 0 is hidden, tab
    /// 1 is shown with its button selected, and tab 2 is hidden. An index outside the list hides
    /// every tab.
    /// </summary>
    void SetTabsForIndex(int index)
    {
        for (int i = 0; i < tabsList.Count; i++)
        {
            if (index == i)
            {
                if (!tabsList[i].activeInHierarchy)
                {
                    tabsList[i].SetActive(true);
                }
                
                if(i == 0)
                {
                    infoTab.StartAnimations();
                }

                buttons[i].SetSelected(true);
            }
            else
            {
                if (i == 0)
                {
                    infoTab.StopAnimations();
                }

                if (tabsList[i].activeInHierarchy)
                {
                    tabsList[i].SetActive(false);
                }

                buttons[i].SetSelected(false);
            }
        }
    }

    /// <summary>
    /// A tap on the current tab is ignored, with no sound. An index at or past tabsList.Count plays
    /// the click but leaves the tabs and prevActiveTab unchanged. The minor state names map 0 to
    /// InfoTab, 1 to RulesTab and 2 to PrizesTab. Other indexes report no state.
    /// </summary>
    public void Signal_OnTabRelease(int index)
    {
        if (index == prevActiveTab)
            return;

        GameAudioManager.Instance.PlaySound("click");
        if (tabsList.Count > index)
        {
            SetTabsForIndex(index);
            prevActiveTab = index;
        }

        if (index == 0)
        {
            Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventChampionshipInfoPopup, "InfoTab");
        }
        else if (index == 1)
        {
            Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventChampionshipInfoPopup, "RulesTab");
        }
        else if (index == 2)
        {
            Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventChampionshipInfoPopup, "PrizesTab");
        }
    }

    public void Signal_OnCloseRelease()
    {
        // The click plays even if the popup is already exiting. The close itself is still ignored
        // then.
        GameAudioManager.Instance.PlaySound("click");
        ClosePopupInternal();
    }

    /// <summary>
    /// Ignored while UI input is invalid or disabled, or when the pass is already owned. The
    /// reward-page flag and the analytics placement are set before the VIP panel opens.
    /// </summary>
    public void Signal_OnVipPassRelease()
    {
        if (!UIRoot.IsInputValid || !UIRoot.inputsEnabled)
            return;

        if (Manager<SpecialEventsManager>.Get().HasVipPass(Manager<SpecialEventsManager>.Get().GetActiveEvent().thisEventId))
            return;

        VipTournamentHandler.fromRewardPage = false;

        // Analytics
        SoccerAnalyticsEvents.Instance.SetVipPassPurchasePlacement(SoccerAnalyticsEvents.VipPassPlacement.TournamentInfo);

        UIRoot.Instance.ShowBecomeVipPanel();
    }

    void Update()
	{
		if( exiting )
		{
            // Teardown order: clear the scroller and info tab content, restore the previous major
            // and minor state if there is one, then pop this popup.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
			{                
                scroller.Clear();
                infoTab.Clear();
                StateManagement.AppState previousState = Manager<StateManagement.AppStateManager>.Get().GetPreviousMajorState();
                if (previousState != null)
                {
                    Manager<StateManagement.AppStateManager>.Get().ChangeState(previousState.MajorState, previousState.MinorState);
                }
                Manager<UIManager>.Get().PopPopup();
            }
        }
    }
};
