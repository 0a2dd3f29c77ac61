/*
 * Keeps the client's view of special cup events: the parsed event and cup type configuration, the
 * server's active and next event, a separately shown visible event, and RAM caches for event and
 * cup asset bundles that track their listeners. Configuration comes through Initialize, or lazily
 * from ConfigurationManager on the first query once its data is ready. Server state comes through
 * SetActiveEvent, SetNextEvent and UpdateActiveEvent, which bind each state to its description and
 * mark its bundles downloadable. UI code requests event or cup data with a listener and gets
 * Error, Loading or InRam; the On...Loaded callbacks fill the caches and notify listeners, and the
 * Remove... methods drop listeners and unload a bundle once no entry uses it. VIP pass queries go
 * through a VipTournamentHandler, per-user counters live in PlayerPrefs, and Update advances event
 * timers in one-second batches and checks end-of-event notices.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using soccer;
using GameDataSO;

class SpecialEventsManager : Manager<SpecialEventsManager>
{
    /// <summary>
    /// PlayerPrefs key fragments. Each stored key is the user id followed by one of these and, for
    /// the two per-event fragments, the event id, so values are kept separately per account and per
    /// event.
    /// </summary>
    public static readonly string PP_SESSIONS_LAST_WON_CUP_KEY = "_se_sessions_won_cup";
    public static readonly string PP_SEEN_EVENTS_KEY = "_se_seen_event_";
    public static readonly string PP_EVENT_LIFES_KEY = "_se_lifes_event_";

    /// <summary>
    /// Raised near the end of ConfigureActiveEvent with null event args. The description, counters
    /// and notices are already set when it fires, but the event's bundles are marked downloadable
    /// only afterwards.
    /// </summary>
    public event EventHandler EventConfigured;

    public bool enableDebug = true;

    public UISpecialEventProgressPanel specialEventProgressPanelPrefab;
    public UISpecialEventProgressPanel specialEventVipProgressPanelPrefab;
    public UISpecialEventProgressPanel specialEventVipProgressPanelSmallPrefab;

    /// <summary>
    /// Invoked by OnEventExtraDataLoaded after the extra data object has been stored, so a handler
    /// can also read it back through GetExtraDataIfPresent.
    /// </summary>
    public Action<string, SpecialEventExtraDataSO> OnExtraDataLoaded;

    public ActiveEventState pendingActiveEvent;

    /// <summary>
    /// Arming both flags makes the first ConfigureActiveEvent of this instance bump the seen
    /// counter and the sessions-since-last-cup counter once; later configurations leave them alone.
    /// </summary>
    private void Awake()
    {
        base.Awake();

        shouldUpdateEventSeen = true;
        shouldUpdatesessionsFromLastCupWinning = true;
    }

    /// <summary>
    /// Stores the configuration, builds the cup item lookup, asks for every bundle, then binds any
    /// active or next state that arrived before the configuration. The lazy getters call this only
    /// while specialEvents is null, so in normal flow it runs once unless called directly.
    /// </summary>
    public void Initialize(Dictionary<int, SpecialEventDescription> specialEvents, Dictionary<string, CupTypeDescription> cupTypes)
    {
        this.specialEvents = specialEvents;
        this.cupTypes = cupTypes;

        // Reverse lookup used by GetEventFromCupItemId. If two events share a cup item id, the one
        // enumerated last overwrites the earlier entry.
        specialEventsByCupItemId = new Dictionary<int, SpecialEventDescription>();
        foreach (KeyValuePair<int, SpecialEventDescription> kvp in specialEvents)
        { 
            specialEventsByCupItemId[kvp.Value.myCupItemId] = kvp.Value;
        }

        // Runs before ConfigureActiveEvent so the RAM cache dictionaries exist and the downloads
        // manager already knows every package when the active event marks its own ones
        // downloadable.
        RequestAssetBundles();

        // A state received before configuration keeps only its event id; it is bound here if the
        // id exists, otherwise discarded so no state points at an unknown description.
        if (activeSpecialEvent != null)
        {
            if (specialEvents.ContainsKey(activeSpecialEvent.thisEventId))
            {
                ConfigureActiveEvent();
            }
            else
            {
                activeSpecialEvent = null;
            }
        }

        if (nextSpecialEvent != null)
        {
            if (specialEvents.ContainsKey(nextSpecialEvent.thisEventId))
            {
                ConfigureNextEvent();
            }
            else
            {
                nextSpecialEvent = null;
            }
        }

        // The VIP handler is created and initialized only on the first call; later Initialize
        // calls keep the same handler and its data.
        if (vipTournamentHandler == null)
        {
            vipTournamentHandler = new VipTournamentHandler();
            vipTournamentHandler.Initialize();
        }
    }

    /// <summary>
    /// Gathers the package names of every event bundle, every event extra data package and every
    /// cup type bundle and hands them to the downloads manager in one request. With no names at all
    /// it tells the manager there are no new requests instead.
    /// </summary>
    private void RequestAssetBundles()
    {
        // The caches are created only when missing, so a repeated Initialize keeps entries and
        // listeners that are already registered.
        if (specialEventRamData == null)
        {
            specialEventRamData = new Dictionary<int, SpecialEventRAMData>();
        }

        if (cupRamData == null)
        {
            cupRamData = new Dictionary<string, RAMDataHolder<string, CupRAMData>>();
        }

        List<string> assetBundles = new List<string>();

        foreach (KeyValuePair<int, SpecialEventDescription> kvp in specialEvents)
        {
            if (!string.IsNullOrEmpty(kvp.Value.assetBundlePackageName))
            {
                assetBundles.InsertIfNotPresent(kvp.Value.assetBundlePackageName);

                // An event's extra data package is considered only when its main bundle name is
                // set; an event with extra data but no main bundle contributes nothing.
                if (!string.IsNullOrEmpty(kvp.Value.extraDataPackageName))
                {
                    assetBundles.InsertIfNotPresent(kvp.Value.extraDataPackageName);
                }
            }
        }

        foreach (KeyValuePair<string, CupTypeDescription> kvp in cupTypes)
        {
            if (!string.IsNullOrEmpty(kvp.Value.assetBundlePackageName))
            {
                assetBundles.InsertIfNotPresent(kvp.Value.assetBundlePackageName);
            }
        }

        if (assetBundles.Count > 0)
        {
            SpecialEventsDownloadsManager.Get().LoadRequest(assetBundles);
        }
        else
        {
            SpecialEventsDownloadsManager.Get().SetNoNewRequests();
        }
    }

    /// <summary>
    /// Marks as downloadable only the bundles tied to cups the player owns: first the event bundles
    /// of owned cup items, then the cup type bundles of those events' cup types. Extra data
    /// packages are not included. specialEvents is read without the lazy Initialize, so
    /// configuration must already be loaded.
    /// </summary>
    public void SetOwnedCupsAsDownlodable()
    {
        List<string> assetBundles = new List<string>();
        List<string> activeCupTypeNames = new List<string>();

        foreach (KeyValuePair<int, SpecialEventDescription> kvp in specialEvents)
        {
            if (PlayerData.Instance.OwnProduct(kvp.Value.myCupItemId) && !string.IsNullOrEmpty(kvp.Value.assetBundlePackageName))
            {
                assetBundles.InsertIfNotPresent(kvp.Value.assetBundlePackageName);
                activeCupTypeNames.InsertIfNotPresent(kvp.Value.cupTypeName);
            }
        }

        // Second pass: a cup type bundle counts only if an owned event named that cup type in the
        // loop above and the bundle name is non-empty.
        foreach (KeyValuePair<string, CupTypeDescription> kvp in cupTypes)
        {
            if (activeCupTypeNames.Contains(kvp.Key) && !string.IsNullOrEmpty(kvp.Value.assetBundlePackageName))
            {
                assetBundles.InsertIfNotPresent(kvp.Value.assetBundlePackageName);
            }
        }

        SpecialEventsDownloadsManager.Get().SetRequestsAsDownloadable(assetBundles, true);
    }

    /// <summary>
    /// Same selection as RequestAssetBundles (event bundles, their extra data, cup type bundles)
    /// but returned to the caller instead of being requested.
    /// </summary>
    public List<string> GetSpecialEventsAssetBundlePacks()
    {
        List<string> assetBundles = new List<string>();

        foreach (KeyValuePair<int, SpecialEventDescription> kvp in specialEvents)
        {
            if (!string.IsNullOrEmpty(kvp.Value.assetBundlePackageName))
            {
                assetBundles.InsertIfNotPresent(kvp.Value.assetBundlePackageName);

                if (!string.IsNullOrEmpty(kvp.Value.extraDataPackageName))
                {
                    assetBundles.InsertIfNotPresent(kvp.Value.extraDataPackageName);
                }
            }
        }

        foreach (KeyValuePair<string, CupTypeDescription> kvp in cupTypes)
        {
            if (!string.IsNullOrEmpty(kvp.Value.assetBundlePackageName))
            {
                assetBundles.InsertIfNotPresent(kvp.Value.assetBundlePackageName);
            }
        }

        return assetBundles;
    }

    public void UnsetActiveEvent()
    {
        activeSpecialEvent = null;
    }

    /// <summary>
    /// Replaces the active state with a fresh one built from the server values. If configuration is
    /// not loaded yet but ConfigurationManager is ready, Initialize runs and binds this new state
    /// itself; with a known event id it is bound directly. When configuration is not ready, the
    /// state stays unbound until a later lazy Initialize.
    /// </summary>
    public void SetActiveEvent(int eventId, bool isPlaying, int stageId, uint lifesRemaining, float secsToComingSoon, float secsToStart, float secsToEnd, float secsToEndSession, float secsToUIEnd, float secsToLastContinue, bool freeTicketAvalable, List<int> allowedTierIds, int customFee, int customPrize, int maxStageReached, int lastStageReached, int attemptCount, List<int> rewardCollectedCounters, int playerStartLevel, bool canRefill, List<int> vipRewardCollectedCounters)
    {
        activeSpecialEvent = new ActiveEventState(eventId, 
                                                  isPlaying, 
                                                  stageId, 
                                                  lifesRemaining, 
                                                  secsToComingSoon, 
                                                  secsToStart, 
                                                  secsToEnd, 
                                                  secsToEndSession,
                                                  secsToUIEnd,
                                                  secsToLastContinue,
                                                  freeTicketAvalable, 
                                                  allowedTierIds, 
                                                  customFee, 
                                                  customPrize, 
                                                  maxStageReached, 
                                                  lastStageReached, 
                                                  attemptCount, 
                                                  rewardCollectedCounters,
                                                  playerStartLevel,
                                                  vipRewardCollectedCounters);
        activeSpecialEvent.CanRefillLife = canRefill;

        // Restarting the accumulator means the new timers start counting from this moment instead
        // of receiving a partial second left over from the previous state.
        updateTimer = 0f;

        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }
        else if ((specialEvents != null) && specialEvents.ContainsKey(eventId))
        {
            ConfigureActiveEvent();
        }
    }

    public void UnsetNextEvent()
    {
        nextSpecialEvent = null;
    }

    /// <summary>
    /// A next event carries only timers; the placeholders mean not playing, stage -1, zero lives,
    /// no free ticket, and null tier and reward lists.
    /// </summary>
    public void SetNextEvent(int eventId, float secsToComingSoon, float secsToStart, float secsToEnd, float secsToEndSession, float secsToUIEnd, float secsToLastContinue)
    {
        nextSpecialEvent = new ActiveEventState(eventId,
                                                false,
                                                -1,
                                                0,
                                                secsToComingSoon,
                                                secsToStart,
                                                secsToEnd,
                                                secsToEndSession,
                                                secsToUIEnd,
                                                secsToLastContinue,
                                                false,
                                                null,
                                                0,
                                                0,
                                                0,
                                                0,
                                                0,
                                                null,
                                                0,
                                                null);

        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }
        else if ((specialEvents != null) && specialEvents.ContainsKey(eventId))
        {
            ConfigureNextEvent();
        }
    }

    /// <summary>
    /// Updates the existing active state in place, so SetActiveEvent must have created it first;
    /// the bound description, notices and seen counters are not touched, and updateTimer is not
    /// reset.
    /// </summary>
    public void UpdateActiveEvent(bool isPlaying, int stageId, uint lifesRemaining, float secsToComingSoon, float secsToStart, float secsToEnd, float secsToEndSession, float secsToUIEnd, float secsToLastContinue, bool freeTicketAvalable, List<int> allowedTierIds, int customFee, int customPrize, int maxStageReached, int lastStageReached, int attemptCount, List<int> rewardCollectedCounters, int playerStartLevel, bool canRefill, List<int> vipRewardCollectedCounters)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        // Progress data is applied before the timers, and canRefill is applied last because
        // SetData does not take it.
        activeSpecialEvent.SetData(isPlaying, 
                                   stageId, 
                                   lifesRemaining, 
                                   freeTicketAvalable, 
                                   allowedTierIds, 
                                   customFee, 
                                   customPrize, 
                                   maxStageReached, 
                                   lastStageReached,
                                   attemptCount,
                                   rewardCollectedCounters,
                                   playerStartLevel,
                                   vipRewardCollectedCounters);
        activeSpecialEvent.SetTimers(secsToComingSoon, secsToStart, secsToEnd, secsToEndSession, secsToUIEnd, secsToLastContinue);
        activeSpecialEvent.CanRefillLife = canRefill;
    }

    /// <summary>
    /// Overwrites the seen count. Example: user id "abc" and event 7 give the key
    /// "abc_se_seen_event_7". Each of these writes calls PlayerPrefs.Save at once.
    /// </summary>
    public void SetEventSeen(int eventId, int value)
    {
        string eventPrefs = PlayerData.Instance.userData.id + SpecialEventsManager.PP_SEEN_EVENTS_KEY + eventId.ToString();
        PlayerPrefs.SetInt(eventPrefs, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Reads the current count with a default of 0, so the first call for an event stores 1.
    /// </summary>
    public void AddEventSeen(int eventId)
    {
        string eventPrefs = PlayerData.Instance.userData.id + SpecialEventsManager.PP_SEEN_EVENTS_KEY + eventId.ToString();
        PlayerPrefs.SetInt(eventPrefs, PlayerPrefs.GetInt(eventPrefs, 0) + 1);
        PlayerPrefs.Save();
    }

    public int GetEventSeen(int eventId)
    {
        string eventPrefs = PlayerData.Instance.userData.id + SpecialEventsManager.PP_SEEN_EVENTS_KEY + eventId.ToString();
        
        return PlayerPrefs.GetInt(eventPrefs, 0);
    }

    /// <summary>
    /// Stores the active event's lives only while the event is in its ongoing state; the uint count
    /// is cast to int for PlayerPrefs. ShouldShowRetryPopup later compares against this value.
    /// </summary>
    public void SaveRemainingLifes()
    {
        if ((activeSpecialEvent == null) || (!activeSpecialEvent.IsInOngoingState(false)))
        {
            return;
        }

        string eventPreference = PlayerData.Instance.userData.id + SpecialEventsManager.PP_EVENT_LIFES_KEY + activeSpecialEvent.thisEventId.ToString();
        PlayerPrefs.SetInt(eventPreference, (int)activeSpecialEvent.currentProgress.lifesRemaining);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Reports true once when the player had lives at the last SaveRemainingLifes but now has none,
    /// while the event is ongoing and no match is being played. Example: saved value 2 and current
    /// lives 0 give true and reset the saved value to 0, so the next call returns false.
    /// </summary>
    public bool ShouldShowRetryPopup()
    {
        if ((activeSpecialEvent == null) || (!activeSpecialEvent.IsInOngoingState(false)) || activeSpecialEvent.IsPlaying())
        {
            return false;
        }

        // Events whose tag maps to a custom enter page never get this popup, and the saved lives
        // value is left untouched for them.
        if (!string.IsNullOrEmpty(Manager<CustomViewManager>.Get().GetSpecialEventEnterPageName(activeSpecialEvent.thisEvent.customEventTag)))
        {
            return false;
        }

        string eventPreference = PlayerData.Instance.userData.id + SpecialEventsManager.PP_EVENT_LIFES_KEY + activeSpecialEvent.thisEventId.ToString();
        int prefLifes = PlayerPrefs.GetInt(eventPreference, 0);

        // lifesRemaining is unsigned, so "<= 0" only matches zero.
        if ((prefLifes > 0) && (activeSpecialEvent.currentProgress.lifesRemaining <= 0))
        {
            PlayerPrefs.SetInt(eventPreference, 0);
            PlayerPrefs.Save();

            return true;
        }

        return false;
    }

    public Dictionary<int, SpecialEventDescription> GetAllEvents()
    {
        return specialEvents;
    }

    /// <summary>
    /// Rewards are dropped when configuration is not loaded or no active state exists; the lazy
    /// Initialize is not attempted here.
    /// </summary>
    public void SetCupReward(List<BagsProduct> reward)
    {
        if ((specialEvents != null) && (activeSpecialEvent != null))
            activeSpecialEvent.SetCupReward(reward);
    }

    public void SetVipReward(List<soccer.user_info_update> reward)
    {
        if ((specialEvents != null) && (activeSpecialEvent != null))
            activeSpecialEvent.SetVipReward(reward);
    }

    /// <summary>
    /// True only for an active state that reports itself visible; an active state that exists but
    /// is hidden gives false.
    /// </summary>
    public bool HasActiveEvent()
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        return (activeSpecialEvent != null) && activeSpecialEvent.IsVisible();
    }

    /// <summary>
    /// With includeNonVisible set, a hidden active state is returned too; without it, a hidden
    /// state gives null just like no state.
    /// </summary>
    public ActiveEventState GetActiveEvent(bool includeNonVisible = false)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if (activeSpecialEvent != null)
        {
            if (includeNonVisible || activeSpecialEvent.IsVisible())
            {
                return activeSpecialEvent;
            }
        }

        return null;
    }

    public ActiveEventState GetNextEvent()
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        return nextSpecialEvent;
    }

    /// <summary>
    /// Unknown ids clear the visible event. For a known id a new state with the given seconds is
    /// bound to the description, its timer accumulator is restarted, and its bundle and any extra
    /// data package are marked downloadable.
    /// </summary>
    public void SetVisibleEvent(int id, long secs)
    {
        SpecialEventDescription configurationSpecialEvent = GetEvent(id);

        if (configurationSpecialEvent == null)
        {
            visibleEvent = null;
            visibleEventId = -1;

            return;
        }

        visibleEventId = id;
        visibleEvent = new VisibleEventState(id, secs);
        visibleEvent.thisEvent = configurationSpecialEvent;

        visibilityTimer = 0f;

        SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(visibleEvent.thisEvent.assetBundlePackageName, true);
        if (!string.IsNullOrEmpty(visibleEvent.thisEvent.extraDataPackageName))
        {
            SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(visibleEvent.thisEvent.extraDataPackageName, true);
        }
        
    }

    public void UnsetVisibleEvent()
    {
        visibleEvent = null;
        visibleEventId = -1;
    }

    /// <summary>
    /// Both checks are needed: the id field starts at 0, not -1, before any SetVisibleEvent call.
    /// </summary>
    public bool HasVisibleEvent()
    {
        return (visibleEventId != -1) && (visibleEvent != null);
    }

    public VisibleEventState GetVisibleEvent()
    {
        return visibleEvent;
    }

    /// <summary>
    /// Returns the description for an id, or null when the id is unknown or configuration is still
    /// unavailable after the lazy Initialize attempt.
    /// </summary>
    public SpecialEventDescription GetEvent(int id)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if ((specialEvents != null) && specialEvents.ContainsKey(id))
        {
            return specialEvents[id];
        }

        return null;
    }

    /// <summary>
    /// Only a visible active event counts; a matching id on a hidden active state gives false.
    /// </summary>
    public bool IsEventActive(int id)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if ((activeSpecialEvent != null) && activeSpecialEvent.IsVisible())
        {
            return (activeSpecialEvent.thisEventId == id);
        }

        return false;
    }

    public bool IsEventActive(SpecialEventDescription specialEvent)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if ((activeSpecialEvent != null) && activeSpecialEvent.IsVisible())
        {
            return activeSpecialEvent.thisEventId == specialEvent.id;
        }

        return false;
    }

    /// <summary>
    /// Uses the lookup built in Initialize without the lazy Initialize, so it needs configuration
    /// to be loaded already.
    /// </summary>
    public SpecialEventDescription GetEventFromCupItemId(int cupItemId)
    {
        if (specialEventsByCupItemId.ContainsKey(cupItemId))
        {
            return specialEventsByCupItemId[cupItemId];
        }

        return null;
    }

    /// <summary>
    /// Returns null when configuration or the cache is missing or the event is unknown. A cached
    /// entry gives InRam or Loading. Without an entry, a listener creates one and either picks the
    /// data up from an already loaded bundle or starts the load; without a listener nothing is
    /// created and Error is returned.
    /// </summary>
    public RamDataResponse<SpecialEventDataSO> GetEventRamData(int eventId, ISpecialEventStateListener listener = null)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId) || (specialEventRamData == null))
        {
            return null;
        }

        // An existing entry means the load was already started; the listener is added and is told
        // about the data later through OnEventRamDataLoaded if it is not in RAM yet.
        if ((specialEventRamData.ContainsKey(eventId)))
        {
            if (listener != null)
            {
                specialEventRamData[eventId].AddListenerIfNotPresent(listener);
            }

            if (specialEventRamData[eventId].scriptableObject != null)
            {
                return new RamDataResponse<SpecialEventDataSO>(RamDataResponse<SpecialEventDataSO>.DataState.InRam, specialEventRamData[eventId].scriptableObject);
            }
            else
            {
                return new RamDataResponse<SpecialEventDataSO>(RamDataResponse<SpecialEventDataSO>.DataState.Loading, null);
            }
        }
        else
        {
            // The entry is created before checking the bundle so later callers find it and report
            // Loading instead of requesting the bundle again.
            if (listener != null)
            {
                string packName = specialEvents[eventId].assetBundlePackageName;
                specialEventRamData[eventId] = new SpecialEventRAMData(packName, eventId, listener, null);

                // If the bundle is already in RAM, the first SpecialEventDataSO among its assets
                // is stored and returned at once; the listener gets no callback for data handed
                // over here.
                bool isLoaded = SpecialEventsDownloadsManager.Get().GetIsRequestInRam(packName);

                if (isLoaded)
                {
                    UnityEngine.Object[] tempSOs = SpecialEventsDownloadsManager.Get().GetRequestLoadedAssets(packName);

                    if (tempSOs != null)
                    {
                        SpecialEventDataSO tempDataSO;

                        for (int index = 0; index < tempSOs.Length; ++index)
                        {
                            tempDataSO = tempSOs[index] as SpecialEventDataSO;

                            if (tempDataSO != null)
                            {
                                specialEventRamData[eventId].scriptableObject = tempDataSO;
                                return new RamDataResponse<SpecialEventDataSO>(RamDataResponse<SpecialEventDataSO>.DataState.InRam, specialEventRamData[eventId].scriptableObject);
                            }
                        }
                    }
                }

                // Reached when the bundle is not in RAM or holds no SpecialEventDataSO; the
                // package is made downloadable and loaded into RAM, and OnEventRamDataLoaded
                // delivers the result.
                SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(packName, true);
                SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(packName, true, false);

                return new RamDataResponse<SpecialEventDataSO>(RamDataResponse<SpecialEventDataSO>.DataState.Loading, null);
            }
            else
            {
                // Error here means no entry and no listener; callers that pass null, such as
                // CheckUpEventNotices, get InRam only after some listener has registered the
                // event.
                return new RamDataResponse<SpecialEventDataSO>(RamDataResponse<SpecialEventDataSO>.DataState.Error, null);
            }
        }
    }

    public void OnEventRamDataLoaded(string packageName, SpecialEventDataSO scriptableObject)
    {   
        // Every event entry whose package name matches is updated by this call. The loop walks a
        // copy, as a listener may remove an entry.
        foreach (KeyValuePair<int, SpecialEventRAMData> kvp in new List<KeyValuePair<int, SpecialEventRAMData>>(specialEventRamData))
        {
            // Several events can share one bundle; each matching entry receives the same object
            // and notifies its own listeners with its own event id.
            if ((kvp.Value.packageName != null) && kvp.Value.packageName.Equals(packageName))
            {
                kvp.Value.scriptableObject = scriptableObject;

                List<ISpecialEventStateListener> allListeners = kvp.Value.GetAllListeners();
                // Listeners are called from last to first, which keeps the remaining indices valid
                // if a listener removes itself from this list during its callback.
                for (int listenerIndex = allListeners.Count - 1; listenerIndex >= 0; --listenerIndex)
                {
                    allListeners[listenerIndex].OnEventRamDataLoaded(kvp.Value.eventId, scriptableObject);
                }
            }
        }
    }

    /// <summary>
    /// Removes a listener from an event's cache entry. When it is the entry's only listener the
    /// entry is dropped, and if no other entry uses the same package the bundle and the event's
    /// extra data package are released from RAM. Unknown events or missing entries are ignored.
    /// </summary>
    public void RemoveEventRamData(int eventId, ISpecialEventStateListener listener)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId) || (specialEventRamData == null))
        {
            return;
        }

        if ((specialEventRamData.ContainsKey(eventId)))
        {
            if (specialEventRamData[eventId].HasThisOnlyListener(listener))
            {
                string packageName = specialEventRamData[eventId].packageName;
                specialEventRamData.Remove(eventId);

                // Example: events 3 and 4 both use package P. Dropping event 3's last listener
                // still leaves event 4's entry, so the count is 1 and P stays in RAM.
                int activeEventCounter = 0;

                foreach (KeyValuePair<int, SpecialEventRAMData> kvp in specialEventRamData)
                {
                    if ((kvp.Value.packageName != null) && kvp.Value.packageName.Equals(packageName))
                    {
                        ++activeEventCounter;
                    }
                }

                if (activeEventCounter == 0)
                {
                    SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(packageName, false, false);

                    string extraDataPackageName = specialEvents[eventId].extraDataPackageName;

                    if (!string.IsNullOrEmpty(extraDataPackageName))
                    {
                        SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(extraDataPackageName, false, false);
                    }
                }
            }
            else
            {
                specialEventRamData[eventId].RemoveListener(listener);
            }
        }
    }

    /// <summary>
    /// Cup data is cached per cup bundle and then per cup type name, because one bundle can contain
    /// several cup types. Returns null when configuration, the cache, the event or its cup type is
    /// missing; otherwise Error, Loading or InRam, with the same listener rules as GetEventRamData.
    /// </summary>
    public RamDataResponse<SpecialEventCupSO> GetCupRamData(int eventId, ISpecialEventStateListener listener = null)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId) || (cupRamData == null))
        {
            return null;
        }

        string cupTypeName = specialEvents[eventId].cupTypeName;

        if (!cupTypes.ContainsKey(cupTypeName))
        {
            return null;
        }

        // The cup type's own bundle is the cache key, not the event's bundle.
        string packName = cupTypes[cupTypeName].assetBundlePackageName;

        // An existing holder gains the listener on the matching cup type entry, or a new entry for
        // this cup type when a listener is given.
        if (cupRamData.ContainsKey(packName))
        {
            if (cupRamData[packName].ramDataValues.ContainsKey(cupTypeName))
            {
                if (listener != null)
                {
                    cupRamData[packName].ramDataValues[cupTypeName].AddListenerIfNotPresent(listener);
                }
            }
            else if (listener != null)
            {
                cupRamData[packName].ramDataValues.Add(cupTypeName, new CupRAMData(packName, listener, null));
            }

            // Once the holder is loaded, the cup type's stored object is returned; it is null for
            // a cup type whose bundle held no matching SpecialEventCupSO.
            if (cupRamData[packName].isLoaded)
            {
                return new RamDataResponse<SpecialEventCupSO>(RamDataResponse<SpecialEventCupSO>.DataState.InRam, cupRamData[packName].ramDataValues[cupTypeName].scriptableObject);
            }
            else
            {
                return new RamDataResponse<SpecialEventCupSO>(RamDataResponse<SpecialEventCupSO>.DataState.Loading, null);
            }
        }
        else
        {
            // A new holder is created only for a caller with a listener, holding one entry for the
            // requested cup type.
            if (listener != null)
            {
                RAMDataHolder<string, CupRAMData> newHolder = new RAMDataHolder<string, CupRAMData>(false);
                newHolder.ramDataValues.Add(cupTypeName, new CupRAMData(packName, listener, null));

                cupRamData.Add(packName, newHolder);

                bool isLoaded = SpecialEventsDownloadsManager.Get().GetIsRequestInRam(packName);

                // If the bundle is already in RAM, every SpecialEventCupSO in it is filed under
                // its CupType, so other cup types in the same bundle are cached too.
                if (isLoaded)
                {
                    UnityEngine.Object[] tempSOs = SpecialEventsDownloadsManager.Get().GetRequestLoadedAssets(packName);

                    if (tempSOs != null)
                    {
                        List<SpecialEventCupSO> tempDataSOs = new List<SpecialEventCupSO>();
                        SpecialEventCupSO tempDataSO;

                        for (int index = 0; index < tempSOs.Length; ++index)
                        {
                            tempDataSO = tempSOs[index] as SpecialEventCupSO;

                            if (tempDataSO != null)
                            {
                                tempDataSOs.Add(tempDataSO);
                            }
                        }

                        // The holder is marked loaded only if at least one cup object was found; a
                        // bundle without any falls through to a fresh load request.
                        if (tempDataSOs.Count > 0)
                        {
                            cupRamData[packName].isLoaded = true;

                            for (int index = 0; index < tempDataSOs.Count; ++index)
                            {
                                if (cupRamData[packName].ramDataValues.ContainsKey(tempDataSOs[index].CupType))
                                {
                                    cupRamData[packName].ramDataValues[tempDataSOs[index].CupType].scriptableObject = tempDataSOs[index];
                                }
                                else
                                {
                                    cupRamData[packName].ramDataValues.Add(tempDataSOs[index].CupType, new CupRAMData(packName, null, tempDataSOs[index]));
                                }
                            }

                            // InRam is returned only when the requested cup type was among the
                            // loaded objects; otherwise the load is requested again and Loading is
                            // returned.
                            if (cupRamData[packName].ramDataValues.ContainsKey(cupTypeName))
                            {
                                return new RamDataResponse<SpecialEventCupSO>(RamDataResponse<SpecialEventCupSO>.DataState.InRam, cupRamData[packName].ramDataValues[cupTypeName].scriptableObject);
                            }
                        }
                    }
                }

                SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(packName, true);
                SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(packName, true, false);

                return new RamDataResponse<SpecialEventCupSO>(RamDataResponse<SpecialEventCupSO>.DataState.Loading, null);
            }
            else
            {
                return new RamDataResponse<SpecialEventCupSO>(RamDataResponse<SpecialEventCupSO>.DataState.Error, null);
            }
        }
    }

    /// <summary>
    /// Fills the holder for a loaded cup bundle and marks it loaded. Each cup object updates the
    /// entry for its CupType and notifies that entry's listeners in order. Packages with no holder,
    /// meaning nobody asked through GetCupRamData, are ignored.
    /// </summary>
    public void OnCupRamDataLoaded(string packageName, List<SpecialEventCupSO> scriptableObjects)
    {
        if (cupRamData.ContainsKey(packageName))
        {
            cupRamData[packageName].isLoaded = true;

            for (int index = 0; index < scriptableObjects.Count; ++index)
            {
                if (cupRamData[packageName].ramDataValues.ContainsKey(scriptableObjects[index].CupType))
                {
                    cupRamData[packageName].ramDataValues[scriptableObjects[index].CupType].scriptableObject = scriptableObjects[index];

                    List<ISpecialEventStateListener> allListeners = cupRamData[packageName].ramDataValues[scriptableObjects[index].CupType].GetAllListeners();
                    for (int listenerIndex = 0; listenerIndex < allListeners.Count; ++listenerIndex)
                    {
                        allListeners[listenerIndex].OnCupRamDataLoaded(scriptableObjects[index]);
                    }
                }
                else
                {
                    // Cup types nobody asked for are still cached, without listeners, so a later
                    // GetCupRamData for them returns InRam.
                    cupRamData[packageName].ramDataValues.Add(scriptableObjects[index].CupType, new CupRAMData(packageName, null, scriptableObjects[index]));
                }
            }
        }
    }

    /// <summary>
    /// Unlike RemoveEventRamData, the listener is removed from every cup type entry in the bundle's
    /// holder, not only the event's cup type. The holder is dropped and the bundle released from
    /// RAM only when no entry has any listener left.
    /// </summary>
    public void RemoveCupRamData(int eventId, ISpecialEventStateListener listener)
    {
        if ((specialEvents == null) && ConfigurationManager.Instance.dataReady)
        {
            Initialize(ConfigurationManager.Instance.GetParsedSpecialEventsData(), ConfigurationManager.Instance.GetParsedCupTypesData());
        }

        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId) || (cupRamData == null))
        {
            return;
        }

        string cupTypeName = specialEvents[eventId].cupTypeName;

        if (!cupTypes.ContainsKey(cupTypeName))
        {
            return;
        }

        string packName = cupTypes[cupTypeName].assetBundlePackageName;

        if (cupRamData.ContainsKey(packName))
        {
            // Example: entries A and B, L listening on both and M on B. Removing L leaves M on B,
            // so removeAll becomes false and the bundle stays.
            bool removeAll = true;
            foreach (KeyValuePair<string, CupRAMData> kvp in cupRamData[packName].ramDataValues)
            {
                kvp.Value.RemoveListener(listener);

                if (kvp.Value.GetAllListeners().Count > 0)
                {
                    removeAll = false;
                }
            }

            if (removeAll)
            {
                cupRamData.Remove(packName);
                SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(packName, false, false);
            }
        }
    }

    /// <summary>
    /// Caches the extra data object by package name, replacing any earlier one for the same
    /// package, then raises OnExtraDataLoaded.
    /// </summary>
    public void OnEventExtraDataLoaded(string packageName, SpecialEventExtraDataSO extraDataSO)
    {
        if (extraDataByPackageName == null)
        {
            extraDataByPackageName = new Dictionary<string, SpecialEventExtraDataSO>();
        }

        if (extraDataByPackageName.ContainsKey(packageName))
        {
            extraDataByPackageName[packageName] = extraDataSO;
        }
        else
        {
            extraDataByPackageName.Add(packageName, extraDataSO);
        }

        if (OnExtraDataLoaded != null)
        {
            OnExtraDataLoaded(packageName, extraDataSO);
        }
    }

    /// <summary>
    /// TryGet-style lookup: null or empty names and packages not yet received give false with a
    /// null output.
    /// </summary>
    public bool GetExtraDataIfPresent(string packageName, out SpecialEventExtraDataSO outputSo)
    {

        if (string.IsNullOrEmpty(packageName))
        {
            outputSo = null;
            return false;
        }

        if ((extraDataByPackageName != null) && extraDataByPackageName.ContainsKey(packageName))
        {
            outputSo = extraDataByPackageName[packageName];
            return true;
        }
        else
        {
            outputSo = null;
            return false;
        }
    }

    public int GetSessionsFromLastCupWinning()
    {
        return sessionsFromLastCupWinning;
    }

    /// <summary>
    /// Updates the counter in memory and in PlayerPrefs immediately. ConfigureActiveEvent adds one
    /// to the stored value on the first configuration of this instance.
    /// </summary>
    public void SetSessionsFromLastCupWinning(int value)
    {
        sessionsFromLastCupWinning = value;
        PlayerPrefs.SetInt(PlayerData.Instance.userData.id + PP_SESSIONS_LAST_WON_CUP_KEY, sessionsFromLastCupWinning);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Picks the panel prefab for the visible active event: the VIP panel when the event supports
    /// VIP and has VIP prizes, the small VIP panel when it supports VIP without prizes, the regular
    /// panel otherwise, and null with no visible active event.
    /// </summary>
    public UISpecialEventProgressPanel GetProgressPanelPrefabForCurrentEvent()
    {
        if (HasActiveEvent())
        {
            if (SpecialEventCanBeVip(activeSpecialEvent.thisEventId))
            {
                if (ActiveEventHasVipRewards())
                {
                    return specialEventVipProgressPanelPrefab;
                }
                else
                {
                    return specialEventVipProgressPanelSmallPrefab;
                }
            }
            else
            {
                return specialEventProgressPanelPrefab;
            }
        }

        return null;
    }

    /// <summary>
    /// An event supports VIP when its description has a non-empty vipId; unknown events and missing
    /// configuration give false.
    /// </summary>
    public bool SpecialEventCanBeVip(int eventId)
    {
        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId))
        {
            return false;
        }

        return !string.IsNullOrEmpty(specialEvents[eventId].vipId);
    }

    /// <summary>
    /// Delegates to the VIP handler with the event's vipId; non-VIP or unknown events give null.
    /// </summary>
    public VipTournamentHandler.VipPassData GetVipPassData(int eventId)
    {
        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId) || !SpecialEventCanBeVip(eventId))
        {
            return null;
        }

        return vipTournamentHandler.GetVipPassData(specialEvents[eventId].vipId);
    }

    public bool HasVipPass(int eventId)
    {
        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId) || !SpecialEventCanBeVip(eventId))
        {
            return false;
        }

        return vipTournamentHandler.HasVipPass(specialEvents[eventId].vipId);
    }

    /// <summary>
    /// Builds the list of VIP rewards for an event, each flagged as reached or not. All rewards
    /// come from every stage's tiers for the player's level; reached rewards come only when the
    /// event is the visible active one. Non-VIP or unknown events give an empty list.
    /// </summary>
    public List<VipTournamentHandler.SpecialEventVipReward> GetVipRewardForEvent(int eventId)
    {
        List<VipTournamentHandler.SpecialEventVipReward> vipRewards = new List<VipTournamentHandler.SpecialEventVipReward>();

        if ((specialEvents == null) || !specialEvents.ContainsKey(eventId) || !SpecialEventCanBeVip(eventId))
        {
            return vipRewards;
        }

        List<SpecialEventReward> allVipRewards = new List<SpecialEventReward>();
        List<SpecialEventReward> rewardsReached = new List<SpecialEventReward>();

        SpecialEventDescription eventDescription = specialEvents[eventId];
        if (eventDescription != null)
        {
            foreach (SpecialEventStageDescription stageDescription in eventDescription.stages)
            {
                // Tiers are read from 0 upward until the first tier without a VIP prize. Example:
                // prizes on tiers 0, 1 and 2 but not 3 collect tiers 0 to 2; a prize on tier 4
                // after that gap is never listed.
                int tierIndex = 0;
                while (tierIndex >= 0)
                {
                    if (stageDescription.HasAnyVipPrize(tierIndex, PlayerData.Instance.userData.level))
                    {
                        List<SpecialEventReward> tierRewards = stageDescription.GetVipRewards(tierIndex, PlayerData.Instance.userData.level);

                        for (int rewardIndex = 0; rewardIndex < tierRewards.Count; rewardIndex++)
                        {
                            allVipRewards.Add(tierRewards[rewardIndex]);
                        }

                        tierIndex++;
                    }
                    else
                    {
                        //La reward no se encuentra en el stage, salimos del loop.
                        tierIndex = -1;
                    }
                }
            }
        }

        bool hasAnyRewardReached = false;
        // The reached flag applies only when the asked event is the visible active one; for any
        // other event all rewards are marked not reached.
        if (HasActiveEvent() && (eventId == activeSpecialEvent.thisEventId))
        {
            hasAnyRewardReached = true;

            foreach (SpecialEventStageDescription stageDescription in activeSpecialEvent.thisEvent.stages)
            {
                // The VIP counter for the stage gives how many tiers were reached. Example:
                // counter 2 checks tiers 0 and 1; this loop skips a tier without prizes and
                // continues, unlike the collection loop above.
                int counter = activeSpecialEvent.GetCounterForStagePositionVip(stageDescription.stagePosition, false, false);

                for (int tier = 0; tier < counter; tier++)
                {
                    if (stageDescription.HasAnyVipPrize(tier, PlayerData.Instance.userData.level))
                    {
                        List<SpecialEventReward> tierRewards = stageDescription.GetVipRewards(tier, PlayerData.Instance.userData.level);

                        for (int index = 0; index < tierRewards.Count; ++index)
                        {
                            rewardsReached.Add(tierRewards[index]);
                        }
                    }
                }
            }
        }

        // Each collected reward is flagged by whether the reached list contains it, and keeps its
        // type, text id, quantity and reward id.
        for (int index = 0; index < allVipRewards.Count; ++index)
        {
            if (hasAnyRewardReached && rewardsReached.Contains(allVipRewards[index]))
            {
                vipRewards.Add(new VipTournamentHandler.SpecialEventVipReward(allVipRewards[index].type, allVipRewards[index].infoTextId, true, eventId, allVipRewards[index].quantity, allVipRewards[index].id));
            }
            else
            {
                vipRewards.Add(new VipTournamentHandler.SpecialEventVipReward(allVipRewards[index].type, allVipRewards[index].infoTextId, false, eventId, allVipRewards[index].quantity, allVipRewards[index].id));
            }
        }

        return vipRewards;
    }

    /// <summary>
    /// Returns the events sharing the visible active event's VIP pass group, or null when there is
    /// no visible active VIP event.
    /// </summary>
    public List<int> GetAllEventIdsWithSameVipPassAsActive()
    {
        if (HasActiveEvent() && SpecialEventCanBeVip(activeSpecialEvent.thisEventId))
        {
            return GetEventIdsWithSameVipGroup(vipTournamentHandler.GetVipPassData(activeSpecialEvent.thisEvent.vipId).group);
        }

        return null;
    }

    /// <summary>
    /// Lists VIP events whose pass group matches. The active event is always included; a timed
    /// event is included only while server time is at or before its start date; events without
    /// timing are always included.
    /// </summary>
    public List<int> GetEventIdsWithSameVipGroup(string vipPassGroup)
    {
        List<int> eventIds = new List<int>();

        foreach (var v in specialEvents)
        {
            if (SpecialEventCanBeVip(v.Key))
            {
                if (vipTournamentHandler.GetVipPassData(v.Value.vipId).group != vipPassGroup)
                {
                    continue;
                }

                if (HasActiveEvent() && activeSpecialEvent.thisEventId == v.Key)
                {
                    eventIds.Add(v.Key);
                    continue;
                }

                // Example: a timed event in the group starting tomorrow is listed, one that
                // started an hour ago is not unless it is the active event.
                TimedSpecialEventDescription timedEventDescription = v.Value as TimedSpecialEventDescription;
                if (timedEventDescription != null)
                {
                    if (PlayerData.Instance.currentServerDateTime <= timedEventDescription.startDate.Value)
                    {
                        eventIds.Add(v.Key);
                    }
                }
                else
                {
                    eventIds.Add(v.Key);
                }
            }
        }
        return eventIds;
    }

    /// <summary>
    /// On an eligible result, the bought popup is shown before each won item is credited to the
    /// player; any other result only logs an error.
    /// </summary>
    public void ReceiveVipPassResponse(cup_event_vip_pass_response response)
    {
        if (response.result == cup_event_vip_pass_response.result_enum.eligible_for_vip_pass_consume)
        {
            UIRoot.Instance.ShowVipPassBoughtPopup(response.vip_items_won);

            for (int i = 0; i < response.vip_items_won.Count; i++)
            {
                item_won boughtItem = response.vip_items_won[i];

                PlayerData.Instance.OnNewItemReceived(boughtItem.items_id, boughtItem.quantity, true);
            }
        }
        else
        {
            Debug.LogError("Not eligible for vip pass consume");
        }
    }

    /// <summary>
    /// Closes the popup named "wcInfoPopup" before notifying subscribers of OnVipPassBought.
    /// </summary>
    public void TriggerVipAnimation()
    {
        UIManager.Instance.RemovePopupFromStack("wcInfoPopup");
        if (OnVipPassBought != null)
        {
            OnVipPassBought();
        }
    }

    /// <summary>
    /// Uses the active state whether or not it is visible, but needs it bound to a VIP description;
    /// otherwise no purchase is attempted and false is returned.
    /// </summary>
    public bool TryBuyVipPass()
    {
        if (activeSpecialEvent != null && activeSpecialEvent.thisEvent != null && SpecialEventCanBeVip(activeSpecialEvent.thisEventId))
        {
            return vipTournamentHandler.TryBuyVipPass(activeSpecialEvent.thisEvent.vipId);
        }
        
        return false;
    }

    /// <summary>
    /// The handler is told first, then a new special event status is requested from the server.
    /// </summary>
    public void VipPassBought()
    {
        vipTournamentHandler.OnVipPassBought();
        ServerConnection.Instance.SpecialEventStatusRequest();
    }

    /// <summary>
    /// Invoked by TriggerVipAnimation.
    /// </summary>
    public System.Action OnVipPassBought;

    /// <summary>
    /// True when any stage of the active event has a VIP prize per StageHasAnyVipPrize. It reads
    /// thisEvent without checks, so the active state must already be bound, as HasActiveEvent
    /// ensures for its caller.
    /// </summary>
    private bool ActiveEventHasVipRewards()
    {
        List<SpecialEventStageDescription> stageDescriptions = activeSpecialEvent.thisEvent.stages;

        foreach (SpecialEventStageDescription sd in stageDescriptions)
        {
            if (activeSpecialEvent.StageHasAnyVipPrize(sd.stagePosition, true))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Binds the active state to its description and copies the endless flag. It snapshots
    /// completion, runs the once-per-instance counters, loads its notices, raises EventConfigured,
    /// then marks the event bundle, its cup type bundle and any extra data package downloadable.
    /// </summary>
    private void ConfigureActiveEvent()
    {
        activeSpecialEvent.thisEvent = specialEvents[activeSpecialEvent.thisEventId];
        activeSpecialEvent.IsEndless = activeSpecialEvent.thisEvent.isEndless;
        // Captured at configuration time, so it reflects completion as reported by the server when
        // the state was set.
        activeSpecialEvent.wasCompletedInLastSession = activeSpecialEvent.IsCompleted();

        // The flag is cleared even if the event is not ongoing, so the seen counter is bumped at
        // most once per instance and only when the first configuration finds the event ongoing.
        if (shouldUpdateEventSeen)
        {
            shouldUpdateEventSeen = false;

            if (activeSpecialEvent.IsInOngoingState(false))
            {
                AddEventSeen(activeSpecialEvent.thisEventId);
            }
        }

        // Example: stored value 4 becomes 5 in memory and in PlayerPrefs; a missing key starts
        // from 0 and becomes 1.
        if (shouldUpdatesessionsFromLastCupWinning)
        {
            shouldUpdatesessionsFromLastCupWinning = false;
            sessionsFromLastCupWinning = PlayerPrefs.GetInt(PlayerData.Instance.userData.id + PP_SESSIONS_LAST_WON_CUP_KEY, 0);
            sessionsFromLastCupWinning += 1;
            PlayerPrefs.SetInt(PlayerData.Instance.userData.id + PP_SESSIONS_LAST_WON_CUP_KEY, sessionsFromLastCupWinning);
            PlayerPrefs.Save();
        }

        // Get Event Notices
        eventNotices = ConfigurationManager.Instance.GetSpecialEventsNotices(activeSpecialEvent.thisEventId);

        if (EventConfigured != null)
        {
            EventConfigured(this, null);
        }

        // The cup type bundle is matched by name over the cup type dictionary; a cup type with an
        // empty bundle name marks nothing.
        SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(activeSpecialEvent.thisEvent.assetBundlePackageName, true);

        string cupTypeName = activeSpecialEvent.thisEvent.cupTypeName;
        foreach (KeyValuePair<string, CupTypeDescription> kvp in cupTypes)
        {
            if (String.Equals(cupTypeName, kvp.Key) && !string.IsNullOrEmpty(kvp.Value.assetBundlePackageName))
            {
                SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(kvp.Value.assetBundlePackageName, true);
            }
        }

        if (!string.IsNullOrEmpty(activeSpecialEvent.thisEvent.extraDataPackageName))
        {
            SpecialEventsDownloadsManager.Get().SetRequestAsDownloadable(activeSpecialEvent.thisEvent.extraDataPackageName, true);
        }
    }

    /// <summary>
    /// Binds the next state the same way as the active one, without counters, events or download
    /// requests.
    /// </summary>
    private void ConfigureNextEvent()
    {
        nextSpecialEvent.thisEvent = specialEvents[nextSpecialEvent.thisEventId];
        nextSpecialEvent.IsEndless = nextSpecialEvent.thisEvent.isEndless;
        nextSpecialEvent.wasCompletedInLastSession = nextSpecialEvent.IsCompleted();

        nextEventNotices = ConfigurationManager.Instance.GetSpecialEventsNotices(nextSpecialEvent.thisEventId);
    }

    /// <summary>
    /// Shows each pending BeforeEnd notice once while the active event is ongoing and its UI end
    /// time falls within five seconds below the notice time. Other anchors are ignored.
    /// </summary>
    private void CheckUpEventNotices()
    {
        // The timestamp is set before the early returns, so Update throttles these checks even
        // when there is nothing to check.
        lastNoticeCheckUp = TimeManager.time;

        if ((activeSpecialEvent == null) || (eventNotices == null) || (eventNotices.Count == 0))
        {
            return;
        }

        // Seconds left until the event UI ends, as the active state's timers have counted down to.
        float remainingTime = activeSpecialEvent.secsToUIEnd;

        foreach (EventNoticeData notice in eventNotices)
        {
            if (!notice.shown && Manager<SpecialEventsManager>.Get().activeSpecialEvent.IsInOngoingState(false))
            {
                switch (notice.timeAnchor)
                {
                    case EventNoticeTimeAnchor.BeforeEnd:

                        // Window check. Example: timeQuantity 300 matches only while remainingTime
                        // is between 295 and 300, both exclusive; a check that misses this window
                        // leaves the notice unshown.
                        if ((remainingTime < notice.timeQuantity) && (remainingTime + 5 > notice.timeQuantity))
                        {
                            if (notice.canBeShown)
                            {
                                // The notice needs the event logo, so it waits until the event
                                // data is in RAM; continue leaves it unshown so a later check
                                // inside the window can retry.
                                RamDataResponse<SpecialEventDataSO> response = GetEventRamData(activeSpecialEvent.thisEventId, null);

                                if (response.dataState != RamDataResponse<SpecialEventDataSO>.DataState.InRam)
                                {
                                    continue;
                                }

                                SoccerNotification.NotificationsManager.Instance.EnqueueNotification(new SoccerNotification.SpecialEventNotifData(notice.titleId, notice.descriptionId, response.data.Logo, 0, -1f));
                            }

                            // A notice with canBeShown false is still marked shown inside the
                            // window, so it is skipped silently from then on.
                            notice.shown = true;
                        }

                        break;

                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Null until configuration is loaded; the lazy Initialize calls in the getters test exactly
    /// this.
    /// </summary>
    private Dictionary<int, SpecialEventDescription> specialEvents;
    private Dictionary<int, SpecialEventDescription> specialEventsByCupItemId;
    private Dictionary<string, CupTypeDescription> cupTypes;
    /// <summary>
    /// Event data cache keyed by event id; several entries can point at the same package name.
    /// </summary>
    private Dictionary<int, SpecialEventRAMData> specialEventRamData;
    /// <summary>
    /// Cup data cache keyed by cup bundle name, each holder keyed by cup type name.
    /// </summary>
    private Dictionary<string, RAMDataHolder<string, CupRAMData>> cupRamData;
    private ActiveEventState activeSpecialEvent;
    private ActiveEventState nextSpecialEvent;
    /// <summary>
    /// -1 means no visible event; see HasVisibleEvent for the initial 0.
    /// </summary>
    private int visibleEventId;
    private VisibleEventState visibleEvent;
    private List<EventNoticeData> eventNotices;
    private List<EventNoticeData> nextEventNotices;
    /// <summary>
    /// Value of TimeManager.time at the last notice check.
    /// </summary>
    private float lastNoticeCheckUp;
    private Dictionary<string, SpecialEventExtraDataSO> extraDataByPackageName;
    private int sessionsFromLastCupWinning;
    private VipTournamentHandler vipTournamentHandler;

    /// <summary>
    /// Both accumulators collect frame deltas until a full second has passed.
    /// </summary>
    float updateTimer = 0f;
    float visibilityTimer = 0f;
    private float noticeCheckUpPeriod = 0.5f;

    bool shouldUpdateEventSeen = false;
    bool shouldUpdatesessionsFromLastCupWinning = false;

    /// <summary>
    /// Result of a RAM data query: Error when nothing could be requested, Loading while a load is
    /// pending, InRam with the data, which can still be null for a cup type missing from its
    /// bundle.
    /// </summary>
    public class RamDataResponse<T>
    {
        public enum DataState
        {
            Error,
            Loading,
            InRam
        }

        public DataState dataState;
        public T data;

        public RamDataResponse(DataState dataState, T data = default(T))
        {
            this.dataState = dataState;
            this.data = data;
        }
    }

    /// <summary>
    /// Advances the active and next timers in batches of at least one second, checks notices more
    /// than every half second while either state exists, and advances the visible event's timer on
    /// its own accumulator.
    /// </summary>
    private void Update()
    {
        if (activeSpecialEvent != null || nextSpecialEvent != null)
        { 
            // The whole accumulated time is passed, not exactly one second. Example: frames of
            // 0.4, 0.4 and 0.3 seconds pass 1.1 seconds on the third frame.
            updateTimer += Time.deltaTime;
            if (updateTimer >= 1f)
            {
                if (activeSpecialEvent != null)
                {
                    activeSpecialEvent.UpdateTimers(updateTimer);
                }
                if (nextSpecialEvent != null)
                {
                    nextSpecialEvent.UpdateTimers(updateTimer);
                }
                updateTimer = 0f;
            }

            // Notice checks run only while an active or next state exists; CheckUpEventNotices
            // itself returns early without an active one.
            if (TimeManager.time - lastNoticeCheckUp > noticeCheckUpPeriod)
            {
                CheckUpEventNotices();
            }
        }

        // The visible event is timed independently, even when no active or next event exists.
        if (visibleEvent != null)
        {
            visibilityTimer += Time.deltaTime;
            if (visibilityTimer >= 1f)
            {
                visibleEvent.UpdateTimers(visibilityTimer);
                visibilityTimer = 0f;
            }
        }
    }
}
