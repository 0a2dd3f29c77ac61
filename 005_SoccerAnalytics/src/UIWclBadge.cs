/*
 * Home-screen badge for the special event, built on UISpecialEventBadgeBase. On show it subscribes
 * to the active event's end and shows the ended label when only a visible event remains. It
 * applies sprites from the event's extra-data package, or requests that package and hides itself
 * until it loads, and it shows the ticket count. The three load callbacks call SetupUi(true) only
 * once event data, cup data and extra data are all present, whichever arrives last. A tap routes
 * by event state to a progress page, enter popup or page, buffer reward page, cup presentation,
 * end reward page or start popup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GameDataSO;

public class UIWclBadge : UISpecialEventBadgeBase, ISpecialEventStateListener
{
    [SerializeField]
    private GameObject ticketsContainer;
    [SerializeField]
    private Text ticketsCount;
    [SerializeField]
    private Image ticketImg;

    [SerializeField] private Image cupImg;
    [SerializeField] private Image maskImage;

    /// <summary>
    /// Null until the event's package is found or loaded. It gates IsReadyToShow and the SetupUi
    /// calls in the load callbacks.
    /// </summary>
    private SpecialEventExtraDataSO extraDataSO;

    public override void OnShow()
    {
        base.OnShow();

        if (activeEvent != null)
        {
            activeEvent.OnEventEnd += OnEventEnd;
        }

        // No active event but a visible one means the event has ended: the due-date label switches
        // to the ended text and the countdown is hidden.
        if (!Manager<SpecialEventsManager>.Get().HasActiveEvent() && Manager<SpecialEventsManager>.Get().HasVisibleEvent())
        {
            dueDateLabel.SetLocalizationId("special_event_ended_label", true, true);
            countdown.gameObject.SetActive(false);
        }

        SetupExtraData();
        SetupTicket();
        logo.gameObject.SetActive(false);
    }

    /// <summary>
    /// The package name comes from the active event, otherwise from the visible event, and stays
    /// empty if there is neither.
    /// </summary>
    private void SetupExtraData()
    {
        SpecialEventsManager sem = Manager<SpecialEventsManager>.Get();
        string pack = string.Empty;
        if (sem.HasActiveEvent())
        {
            pack = sem.GetActiveEvent().thisEvent.extraDataPackageName;
        }
        else if (sem.HasVisibleEvent())
        {
            pack = sem.GetVisibleEvent().thisEvent.extraDataPackageName;
        }

        if (sem.GetExtraDataIfPresent(pack, out extraDataSO))
        {
            cupImg.sprite = extraDataSO.cupSprite;
            // Without a dedicated logo mask, the cup sprite doubles as the mask.
            if (extraDataSO.logoMask != null)
            {
                maskImage.sprite = extraDataSO.logoMask;
            }
            else
            {
                maskImage.sprite = extraDataSO.cupSprite;
            }
            ticketImg.sprite = extraDataSO.ticket;
        }
        else
        {
            extraDataSO = null;
            // Play followed by Update(0) applies the "hidden" state in this frame. The badge then
            // waits for OnExtraDataLoaded after the package is flagged as downloadable and to be
            // loaded into RAM.
            anim.Play("hidden");
            anim.Update(0);
            sem.OnExtraDataLoaded += OnExtraDataLoaded;
            SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(pack, true);
            SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(pack,true);
        }
    }

    /// <summary>
    /// The container shows only with at least one ticket, and never while the active event is
    /// coming soon (except with the world_final_phase tag) or in the UI-ended state. Example: 2
    /// tickets during a coming-soon phase with any other tag hides it. 0 tickets always hides it.
    /// </summary>
    private void SetupTicket()
    {
        // New way to cal tickets.
        string customTag = Manager<SpecialEventsManager>.Get().HasActiveEvent() ? Manager<SpecialEventsManager>.Get().GetActiveEvent().thisEvent.customEventTag : string.Empty;
        int t = Manager<WclManager>.Get().GetTicketsQuantity();
        ticketsCount.text = t.ToString();

        // Check if ticket container has to be hidden
        bool showTicketContainer = t > 0;

        if (Manager<SpecialEventsManager>.Get().HasActiveEvent())
        {
            if ((Manager<SpecialEventsManager>.Get().GetActiveEvent().IsInComingSoonState() && customTag != "world_final_phase") || Manager<SpecialEventsManager>.Get().GetActiveEvent().IsInUIEndedState())
            {
                showTicketContainer = false;
            }
        }

        // Toggled only when the wanted state differs from the current one.
        if (ticketsContainer.activeSelf != showTicketContainer)
        {
            ticketsContainer.SetActive(showTicketContainer);
        }
    }

    /// <summary>
    /// Only acts while a visible event exists. It sets the static flag on the end reward page and
    /// swaps in the ended label.
    /// </summary>
    private void OnEventEnd(object sender, EventArgs e)
    {
        if (visibleEvent != null)
        {
            UIWCEndRewardPage.SendServerRequest = true;
            dueDateLabel.SetLocalizationId("special_event_ended_label", true, true);
            countdown.gameObject.SetActive(false);
        }
    }

    public override bool IsReadyToShow()
    {
        return base.IsReadyToShow() && extraDataSO != null;
    }

    /// <summary>
    /// Tickets are refreshed on every event update, after the base handling.
    /// </summary>
    public override void OnEventUpdate(object sender, EventArgs e)
    {
        base.OnEventUpdate(sender, e);
        SetupTicket();
    }

    /// <summary>
    /// force skips both input checks. Without it, taps are dropped while UI input is invalid or
    /// disabled.
    /// </summary>
    public override void Signal_OnEventTap(bool force = false)
    {
        if (!force && !UIRoot.IsInputValid)
        {
            return;
        }
        if (!force && !UIRoot.InputsEnabled)
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");
        if (Manager<SpecialEventsManager>.Get().HasActiveEvent())
        {
            // Re-runs OnShow when no event is cached or the active event has changed, so the
            // routing below uses current data.
            if (activeEvent == null || Manager<SpecialEventsManager>.Get().GetActiveEvent().thisEventId != activeEvent.thisEventId)
            {
                OnShow();
            }

            if (activeEvent == null ||
                activeEvent.thisEvent == null)
                return;

            // Routing order: ongoing and playing goes to the progress page; ongoing and not
            // finished (or endless) goes to the enter flow; UI-ended goes to the buffer reward
            // page; completed and not endless goes to the cup presentation; coming soon goes to
            // the end reward page or start popup. Empty page or popup names lead nowhere.
            if (activeEvent.IsInOngoingState() && activeEvent.IsPlaying())
            {
                string pageName = Manager<CustomViewManager>.Get().GetSpecialEventProgressPageName(activeEvent.thisEvent.customEventTag);
                if (!string.IsNullOrEmpty(pageName))
                {
                    UIManager.Instance.GoToPage(pageName);
                }
            }
            else
            {
                if (activeEvent.IsInOngoingState() && (!activeEvent.IsCompleted() || activeEvent.IsEndless))
                {
                    // Input is disabled before the enter popup is pushed or the page opened. This
                    // happens even when both names are empty.
                    UIRoot.InputsEnabled = false;
                    string popupName = Manager<CustomViewManager>.Get().GetSpecialEventEnterPopupName(activeEvent.thisEvent.customEventTag);

                    if (!string.IsNullOrEmpty(popupName))
                    {
                        Manager<UIManager>.Get().PushPopup(popupName);
                    }
                    else
                    {
                        string pageName = Manager<CustomViewManager>.Get().GetSpecialEventEnterPageName(activeEvent.thisEvent.customEventTag);
                        if (!string.IsNullOrEmpty(pageName))
                        {
                            UIManager.Instance.GoToPage(pageName);
                        }
                    }
                }
                else if (activeEvent.IsInUIEndedState())
                {
                    string pageName = Manager<CustomViewManager>.Get().GetSpecialEventBufferRewardPageName(activeEvent.thisEvent.customEventTag);
                    if (!string.IsNullOrEmpty(pageName))
                    {
                        // The page is set up with no collect button and this event's data before
                        // navigating to it.
                        UIWCBufferRewardPage pageScript = UIManager.Instance.GetPage(pageName).GetComponent<UIWCBufferRewardPage>();
                        pageScript.ShowCollect = false;
                        pageScript.SetVisibleEvent(activeEvent.thisEvent);

                        UIManager.Instance.GoToPage(pageName);
                    }
                }
                else if (activeEvent.IsCompleted() && !activeEvent.IsEndless)
                {
                    UIRoot.Instance.ShowCupPresentation(SpecialEventCup.Gold, activeEvent.thisEventId, so);
                }
                else if (activeEvent.IsInComingSoonState())
                {
                    // A coming-soon event with a different visible event routes to that visible
                    // event's end reward page. Otherwise the start popup opens.
                    if (Manager<SpecialEventsManager>.Get().HasVisibleEvent() && Manager<SpecialEventsManager>.Get().GetVisibleEvent().thisEvent.id != activeEvent.thisEventId)
                    {
                        VisibleEventState visibleEvent = Manager<SpecialEventsManager>.Get().GetVisibleEvent();
                        string pageName = Manager<CustomViewManager>.Get().GetSpecialEventEndRewardPageName(visibleEvent.thisEvent.customEventTag);
                        if (!string.IsNullOrEmpty(pageName))
                        {
                            UIWCEndRewardPage pageScript = UIManager.Instance.GetPage(pageName).GetComponent<UIWCEndRewardPage>();
                            pageScript.ShowCollect = false;
                            pageScript.SetVisibleEvent(visibleEvent.thisEvent);

                            UIManager.Instance.GoToPage(pageName);
                        }
                    }
                    else
                    {
                        string popupName = Manager<CustomViewManager>.Get().GetSpecialEventStartPopupName(activeEvent.thisEvent.customEventTag);
                        if (!string.IsNullOrEmpty(popupName))
                        {
                            Manager<UIManager>.Get().PushPopup(popupName);
                        }
                    }

                }
            }
        }
        else if (Manager<SpecialEventsManager>.Get().HasVisibleEvent())
        {
            // With no active event, a tap on a visible event opens its end reward page in
            // view-only mode.
            VisibleEventState visibleEvent = Manager<SpecialEventsManager>.Get().GetVisibleEvent();
            if (visibleEvent.thisEvent == null)
                return;

            string pageName = Manager<CustomViewManager>.Get().GetSpecialEventEndRewardPageName(visibleEvent.thisEvent.customEventTag);
            if (!string.IsNullOrEmpty(pageName))
            {
                UIWCEndRewardPage pageScript = UIManager.Instance.GetPage(pageName).GetComponent<UIWCEndRewardPage>();
                pageScript.ShowCollect = false;
                pageScript.SetVisibleEvent(visibleEvent.thisEvent);

                UIManager.Instance.GoToPage(pageName);
            }
        }
    }


    /// <summary>
    /// Stores the event data and builds the UI only if cup data and extra data are already present.
    /// </summary>
    public void OnEventRamDataLoaded(int eventId, SpecialEventDataSO scriptableObject)
    {
        so = scriptableObject;
        if (soCup != null && extraDataSO != null)
        {
            SetupUi(true);
        }
    }

    /// <summary>
    /// Counterpart of OnEventRamDataLoaded for cup data, with the same three-way readiness check.
    /// </summary>
    public void OnCupRamDataLoaded(SpecialEventCupSO scriptableObject)
    {
        soCup = scriptableObject;
        if (so != null && extraDataSO != null)
        {
            SetupUi(true);
        }
    }

    /// <summary>
    /// Loads for other package names are ignored. On a match, the sprites are applied, the handler
    /// unsubscribes so later loads are ignored, and the UI is built if the event and cup data have
    /// arrived.
    /// </summary>
    private void OnExtraDataLoaded(string pckName, SpecialEventExtraDataSO dataSo)
    {
        SpecialEventsManager sem = Manager<SpecialEventsManager>.Get();
        string pack = string.Empty;
        if (sem.HasActiveEvent())
        {
            pack = sem.GetActiveEvent().thisEvent.extraDataPackageName;
        }
        else if(sem.HasVisibleEvent())
        {
            pack = sem.GetVisibleEvent().thisEvent.extraDataPackageName;
        }

        if (pckName == pack)
        {
            cupImg.sprite = dataSo.cupSprite;
            ticketImg.sprite = dataSo.ticket;
            extraDataSO = dataSo;
            if (dataSo.logoMask != null)
            {
                maskImage.sprite = dataSo.logoMask;
            }
            else
            {
                maskImage.sprite = dataSo.cupSprite;
            }
            sem.OnExtraDataLoaded -= OnExtraDataLoaded;
            if (so != null && soCup != null)
            {
                SetupUi(true);
            }
        }
    }
}
