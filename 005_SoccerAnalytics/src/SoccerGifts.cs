/*
 * Extends GiftsManager with a configurable cooldown, two listener registries and an in-progress
 * flag for gift flows. The OnFlowBegin, OnFlowEnd and RequestUiRefresh overrides update
 * FlowIsInProgress, notify listeners through the handlers created in Awake and report to
 * SoccerAnalyticsEvents. Start subscribes the manager to ServerConnection; after that, a lost
 * connection also clears the flag, so an interrupted flow does not stay marked as running.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoccerGifts : GiftsManager, IConnectionStateListener
{
    public static new SoccerGifts Instance
    {
        get { return (SoccerGifts)GiftsManager.instance; }
    }

    protected override int CooldownSeconds
    {
        get
        {
            // Default of 86400 seconds, returned when no configuration manager exists and
            // otherwise passed as the fallback for the giftCooldown parameter.
            int defaultValue = 24 * 60 * 60; // 24h

            if (ConfigurationManager.Instance == null)
            {
                return defaultValue;
            }
            return ConfigurationManager.Instance.GetGeneralParameter("giftCooldown", defaultValue);
        }
    }

    public FlowEventsHanlder FlowEvents
    {
        get { return flowEvents; }
    }
    public UiRefreshRequestEventsHandler UiRefreshRequestEvents
    {
        get { return uiRefreshRequestEvents; }
    }

    public bool FlowIsInProgress { get; private set; }

    public static bool GiftRemoteNotificationReceived = false;

    /// <summary>
    /// Created in Awake; the FlowEvents and UiRefreshRequestEvents properties return null until
    /// then.
    /// </summary>
    private FlowEventsHanlder flowEvents;
    private UiRefreshRequestEventsHandler uiRefreshRequestEvents;

    public class FlowEventsHanlder
    {        
        private List<FlowEventsListener> listeners = new List<FlowEventsListener>();

        public void AddListener(FlowEventsListener listener)
        {
            // Duplicate registrations are ignored, so a listener is called at most once per event.
            if (!listeners.Contains(listener))
            {
                listeners.Add(listener);
            }
        }

        public void RemoveListener(FlowEventsListener listener)
        {
            if (listeners.Contains(listener))
            {
                listeners.Remove(listener);
            }
        }

        internal void OnFlowBegin(GiftsManager.Flow flow)
        {
            // Iterating a snapshot lets a listener add or remove itself inside its callback
            // without changing the list being enumerated, which would otherwise throw.
            List<FlowEventsListener> listenersCopy = new List<FlowEventsListener>(listeners);
            foreach (FlowEventsListener listener in listenersCopy)
            {
                // Null entries are skipped instead of failing the whole broadcast.
                if (listener != null)
                {
                    listener.OnGiftFlowBegin(flow);
                }
            }
        }

        internal void OnFlowEnd(GiftsManager.Flow flow, bool success)
        {
            List<FlowEventsListener> listenersCopy = new List<FlowEventsListener>(listeners);
            foreach (FlowEventsListener listener in listenersCopy)
            {
                if (listener != null)
                {
                    listener.OnGiftFlowEnd(flow, success);
                }
            }
        }
    }

    public class UiRefreshRequestEventsHandler
    {
        private List<UiRefreshRequestListener> listeners = new List<UiRefreshRequestListener>();

        public void AddListener(UiRefreshRequestListener listener)
        {
            if (!listeners.Contains(listener))
            {
                listeners.Add(listener);
            }
        }

        public void RemoveListener(UiRefreshRequestListener listener)
        {
            if (listeners.Contains(listener))
            {
                listeners.Remove(listener);
            }
        }

        internal void RequestUiRefresh()
        {
            // Uses the same snapshot and null-skip pattern as the flow handler.
            List<UiRefreshRequestListener> listenersCopy = new List<UiRefreshRequestListener>(listeners);
            foreach (UiRefreshRequestListener listener in listenersCopy)
            {
                if (listener != null)
                {
                    listener.OnUiRefreshRequested();
                }
            }
        }
    }

    public interface FlowEventsListener
    {
        void OnGiftFlowBegin(GiftsManager.Flow flow);
        void OnGiftFlowEnd(GiftsManager.Flow flow, bool success);
    }

    public interface UiRefreshRequestListener
    {
        void OnUiRefreshRequested();
    }

    private void Awake()
    {
        base.Awake();

        flowEvents = new FlowEventsHanlder();
        uiRefreshRequestEvents = new UiRefreshRequestEventsHandler();
    }

    private void Start()
    {
        ServerConnection.Instance.Subscribe(this);
    }

    /// <summary>
    /// Nothing to do on reconnect; the explicit interface member exists only to satisfy
    /// IConnectionStateListener.
    /// </summary>
    void IConnectionStateListener.OnConnectionAcquired()
    {
    }

    void IConnectionStateListener.OnConnectionLost(bool requested)
    {
        // Cleared whether or not the disconnect was requested; listeners get no OnFlowEnd from
        // this path.
        FlowIsInProgress = false;
    }

    protected override void RequestUiRefresh()
    {
        uiRefreshRequestEvents.RequestUiRefresh();
    }

    protected override void OnFlowBegin(GiftsManager.Flow flow)
    {
        FlowIsInProgress = true;
        flowEvents.OnFlowBegin(flow);
        SoccerAnalyticsEvents.Instance.OnGiftActionBegin();
    }

    protected override void OnFlowEnd(GiftsManager.Flow flow, bool success)
    {
        // The flag is cleared before listeners run, so a listener reading FlowIsInProgress sees
        // false; the UI refresh follows the flow-end notification.
        FlowIsInProgress = false;
        flowEvents.OnFlowEnd(flow, success);
        RequestUiRefresh();
        SoccerAnalyticsEvents.Instance.OnGiftActionEnd();
    }


    protected override void OnGiftAlreadyConsumed()
    {
        string giftTitle = LocalizationManager.Instance.GetLocaleString("gifting_already_collected_message_label");
        string giftMessage = LocalizationManager.Instance.GetLocaleString("gifting_already_collected_message");
        UIRoot.Instance.ShowFeedbackMessage(giftTitle, giftMessage, 0.58f, null);
    }


    /// <summary>
    /// The early zero covers every list, not just requests: received gifts are also left out while
    /// either fetch is running.
    /// </summary>
    public int GetInboxCount()
    {
        // don't count pending requests while we are asking for them

        if (PlayWithFriendsManager.Instance.IsAskingForPendingApprequests || PlayWithFriendsManager.Instance.IsFriendsRequesting)
            return 0;

        // Sums received gifts, fulfillable requests and fulfillable suggested requests, for
        // example 2 + 1 + 0 = 3 items.
        return GetAllReceivedGifts().Count + GetAllFulfillableGiftRequests().Count + GetAllFulfillableGiftSuggestedRequests().Count;
    }

    public bool CanInteractWithUser(string userId, bool interactingWithRequest)
    {
        // A request interaction checks whether a gift request may go to the user; otherwise it
        // checks whether a gift may be sent.
        if (interactingWithRequest)
        {
            return CanSendGiftRequestToUser(userId);
        }
        else
        {
            return CanSendGiftToUser(userId);
        }
    }
}
