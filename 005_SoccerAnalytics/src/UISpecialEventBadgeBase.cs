using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Home-screen badge of the active (or only visible) special event: its logo, state label and
/// countdown. Event and cup data are asked from SpecialEventsManager, with the badge as listener;
/// SetupUi runs once both are in RAM.
/// </summary>
public class UISpecialEventBadgeBase : MonoBehaviour, ISpecialEventStateListener
{
    public Animator anim;
    public Image logo;
    public LocalizedText eventName;
    public LocalizedText dueDateLabel;
    public CountdownShower countdown;

    protected ActiveEventState activeEvent;
    protected VisibleEventState visibleEvent;
    protected SpecialEventDataSO so;
    protected SpecialEventCupSO soCup;

    public virtual void OnShow()
    {
        SpecialEventsManager sem = Manager<SpecialEventsManager>.Get();

        if (activeEvent != null)
        {
            activeEvent.OnEventStateUpdated -= OnEventUpdate;
        }

        activeEvent = sem.GetActiveEvent();
        visibleEvent = sem.HasVisibleEvent() ? sem.GetVisibleEvent() : null;
        so = null;
        soCup = null;

        int eventId;
        if (activeEvent != null)
        {
            eventId = activeEvent.thisEventId;
            activeEvent.OnEventStateUpdated += OnEventUpdate;
        }
        else if (visibleEvent != null)
        {
            eventId = visibleEvent.thisEventId;
        }
        else
        {
            return;
        }

        SpecialEventDescription description = activeEvent != null ? activeEvent.thisEvent : visibleEvent.thisEvent;
        eventName.SetLocalizationId(description.nameId);

        ISpecialEventStateListener listener = this as ISpecialEventStateListener;

        SpecialEventsManager.RamDataResponse<SpecialEventDataSO> eventData = sem.GetEventRamData(eventId, listener);
        if (eventData != null && eventData.dataState == SpecialEventsManager.RamDataResponse<SpecialEventDataSO>.DataState.InRam)
        {
            so = eventData.data;
        }

        SpecialEventsManager.RamDataResponse<SpecialEventCupSO> cupData = sem.GetCupRamData(eventId, listener);
        if (cupData != null && cupData.dataState == SpecialEventsManager.RamDataResponse<SpecialEventCupSO>.DataState.InRam)
        {
            soCup = cupData.data;
        }

        OnEventUpdate(this, null);

        if (so != null && soCup != null)
        {
            SetupUi(false);
        }
    }

    void ISpecialEventStateListener.OnEventRamDataLoaded(int eventId, SpecialEventDataSO scriptableObject)
    {
        so = scriptableObject;
        if (soCup != null)
        {
            SetupUi(true);
        }
    }

    void ISpecialEventStateListener.OnCupRamDataLoaded(SpecialEventCupSO scriptableObject)
    {
        soCup = scriptableObject;
        if (so != null)
        {
            SetupUi(true);
        }
    }

    public virtual bool IsReadyToShow()
    {
        return so != null && soCup != null;
    }

    protected void SetupUi(bool animate)
    {
        logo.sprite = so.Logo;
        anim.Play(animate ? "show" : "idle");
    }

    /// <summary>
    /// Shows the countdown of the current phase: to the start while coming soon, to the UI end
    /// while ongoing, and none in the last chance or once the UI has ended.
    /// </summary>
    public virtual void OnEventUpdate(object sender, EventArgs e)
    {
        if (activeEvent == null)
        {
            return;
        }

        if (activeEvent.IsInComingSoonState())
        {
            dueDateLabel.SetLocalizationId("special_event_starts_in");
            countdown.SetRemainigTime(activeEvent.secsToStart);
            countdown.gameObject.SetActive(true);
        }
        else if (activeEvent.IsInLastChanceState())
        {
            dueDateLabel.SetLocalizationId("pom_lastchance");
            countdown.gameObject.SetActive(false);
        }
        else if (activeEvent.IsInOngoingState(true))
        {
            dueDateLabel.SetLocalizationId("special_event_ends_in");
            countdown.SetRemainigTime(activeEvent.secsToUIEnd);
            countdown.gameObject.SetActive(true);
        }
        else if (activeEvent.IsInUIEndedState())
        {
            dueDateLabel.SetLocalizationId("special_event_ended_label");
            countdown.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Playing leads to the progress page, an ongoing event to its enter popup and a coming-soon
    /// one to its start popup. force skips the input checks.
    /// </summary>
    public virtual void Signal_OnEventTap(bool force = false)
    {
        if (!force && (!UIRoot.IsInputValid || !UIRoot.InputsEnabled))
        {
            return;
        }

        // The event's pages need its art: until it is in RAM the badge does nothing.
        if (activeEvent == null || activeEvent.thisEvent == null || !IsReadyToShow())
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");
        CustomViewManager customViewManager = Manager<CustomViewManager>.Get();
        string customEventTag = activeEvent.thisEvent.customEventTag;

        if (activeEvent.IsInOngoingState() && activeEvent.IsPlaying())
        {
            string pageName = customViewManager.GetSpecialEventProgressPageName(customEventTag);
            if (!string.IsNullOrEmpty(pageName))
            {
                UIManager.Instance.GoToPage(pageName);
            }
        }
        else if (activeEvent.IsInOngoingState())
        {
            string popupName = customViewManager.GetSpecialEventEnterPopupName(customEventTag);
            if (!string.IsNullOrEmpty(popupName))
            {
                Manager<UIManager>.Get().PushPopup(popupName);
            }
        }
        else if (activeEvent.IsInComingSoonState())
        {
            string popupName = customViewManager.GetSpecialEventStartPopupName(customEventTag);
            if (!string.IsNullOrEmpty(popupName))
            {
                Manager<UIManager>.Get().PushPopup(popupName);
            }
        }
    }
}
