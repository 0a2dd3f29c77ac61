/*
 * Drives in-game video ads on top of the VideoAdsManager base class, with the Unity Ads
 * implementation attached at Start. It exposes each placement's state from a VideoAdsConfiguration
 * that session-state data from the server refreshes. A rewarded request stores the placement and
 * callback, passes through SoccerGDPR, shows a waiting panel and builds a gamerSid. It then either
 * asks ServerConnection for a token or plays the video at once. After playback it waits a bounded
 * time for serverCallbackReceived and clears the waiting UI if nothing arrives. Video start and
 * stop mute and restore music, switch the connection timeout off and on, and later force portrait
 * orientation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mit_UnityAds;
using Mit_VideoAds;
using Mit_ServicesUtils;
using Mit_VideoAds.Implementations;
using Mit_VideoAds.Utils;
using Mit_VideoAds.Logic;
using soccer;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reached through the static Instance property, which casts the base class singleton.
/// </summary>
public class SoccerVideoAds : VideoAdsManager
{
    /// <summary>
    /// Placement ids sent as the "placement" parameter and embedded in the gamerSid string.
    /// </summary>
    public const string progressiveRewardPlacement = "progressiveReward";
    public const string openTimedBagPlacement = "openTimedBag";
    public const string cupEventPlacement = "cupevent";
    public const string interstitialPlacement = "interstitial";

    /// <summary>
    /// Seconds between the progressive-reset checks in Update.
    /// </summary>
    private static readonly float UPDATE_TIMER_PERIOD = 0.3f;

    /// <summary>
    /// Seconds to wait for serverCallbackReceived after a rewarded video ends; OnConfigDataParsed
    /// replaces this default.
    /// </summary>
    private float REWARD_TIMEOUT_SECONDS = 13.0f;
    private float EDITOR_REWARD_TIMEOUT_SECONDS = 2.0f;

    /// <summary>
    /// PlayerPrefs key for the persisted count of session states received.
    /// </summary>
    private string pprefsKey_videoAdsSessionsCounter = "_ppk_vasc";

    /// <summary>
    /// Holds the stored count as read before UpdateSessionsCounter increments it; interstitial
    /// gating reads it together with matchesPlayedInThisSession.
    /// </summary>
    private int sessionsCounter;
    private int matchesPlayedInThisSession;

    /// <summary>
    /// Music volume saved in OnVideoStarted so OnVideoStopped can restore it after muting.
    /// </summary>
    private float lastGameVolume;

    private float updateTimer;
    private bool videoWasAvailable = true;
    /// <summary>
    /// The first session state received does not count as a reconnection after a video.
    /// </summary>
    private bool isFirstConnection = true;

    /// <summary>
    /// Caller callback for the current rewarded request; a new RequestVideoAds call overwrites it.
    /// </summary>
    private Action<VideoPlayResult> videoResultCallback;
    public bool serverCallbackReceived = false;
    private string requestedPlacement = string.Empty;
    /// <summary>
    /// Parameters for the pending rewarded video, rebuilt by FillVideoAdsParameters on every
    /// request.
    /// </summary>
    private GenericParameters videoAdsParameters = new GenericParameters();

    public static new SoccerVideoAds Instance
    {
        get
        {
            return (SoccerVideoAds)instance;
        }
    }

    public bool VideoIsPlaying
    {
        get { return state == VideoAdsManager.State.PLAY_STARTED; }
    }

    public bool ShouldShowVideoButtonForProgressiveRewards
    {
        get { return videoAdsConfig.progressivePrizeConfig.IsEnabled; }
    }

    public bool ShouldShowVideoButtonForBag
    {
        get { return videoAdsConfig.timedBagConfig.IsEnabled; }
    }

    public bool ShouldShowVideoButtonForCupEvent
    {
        get { return videoAdsConfig.cupEventConfig.IsEnabled; }
    }

    public bool IsVideoAdReadyForBag
    {
        get
        {
            return videoAdsConfig.timedBagConfig.IsEnabled && videoAdsConfig.timedBagConfig.IsReady;
        }
    }

    /// <summary>
    /// Seconds until the timed-bag video is ready, or 0 when the placement is disabled or already
    /// ready.
    /// </summary>
    public float VideoAdForBagCooldown
    {
        get
        {
            if (videoAdsConfig.timedBagConfig.IsEnabled && !videoAdsConfig.timedBagConfig.IsReady)
            {
                return videoAdsConfig.timedBagConfig.GetResetTime();
            }

            return 0.0f;
        }
    }

    public int ProgressiveVideoAdsProgress
    {
        get
        {
            // Falls back to index 0 while no progressive data has been received.
            return videoAdsConfig.progressivePrizeConfig.Data != null ? videoAdsConfig.progressivePrizeConfig.Data.prize_index : 0;
        }
    }

    public bool CanResetCooldownForProgressiveVideoAds
    {
        get
        {
            return videoAdsConfig.progressivePrizeConfig.CanResetCooldown;
        }

        set
        {
            videoAdsConfig.progressivePrizeConfig.CanResetCooldown = value;
        }
    }

    public int ProgressiveVideoAdsCooldown
    {
        get
        {
            return videoAdsConfig.progressivePrizeConfig.GetResetTime();
        }
    }

    public video_progressive ProgressiveVideoAdsCurrent
    {
        get{ return videoAdsConfig.progressivePrizeConfig.Data; }
    }

    public video_progressive ProgressiveVideoAdsPrevious
    {
        get { return videoAdsConfig.progressivePrizeConfig.PrevData; }
    }

    /// <summary>
    /// All three must hold: interstitials enabled, the session and match counts allowed by the
    /// config, and a video available for the interstitial placement.
    /// </summary>
    public bool ShouldShowInterstitial
    {
        get
        {
            return videoAdsConfig.interstitialConfig.IsEnabled &&
            videoAdsConfig.interstitialConfig.CanShowInterstitial(sessionsCounter, matchesPlayedInThisSession) &&
            (InterstitialVideoIsAvailable);
        }
    }

    /// <summary>
    /// False at start and at each handled request; set true when any session state after the first
    /// arrives.
    /// </summary>
    public bool ConnectionReceivedAfterVideo { get; private set; }

    public bool VideoAdsAreEnabled
    {
        get { return videoAdsConfig.VideoAdsAreEnabled; }
    }

    public bool InterstitialsAreEnalbed
    {
        get { return videoAdsConfig.interstitialConfig.IsEnabled; }
    }

    public bool JustInterstitialsAreEnabled
    {
        get { return videoAdsConfig.JustInterstitialsAreEnabled; }
    }

    public bool InterstitialVideoIsAvailable
    {
        get { return IsVideoAvailable(interstitialPlacement); }
    }

    public bool InterstitialWasShownAfterLastMatch
    {
        get { return videoAdsConfig.interstitialConfig.InterstitialWasShownAfterLastMatch; }
    }

    public bool InterstitialWasShownAfterLastSessionState
    {
        get { return videoAdsConfig.interstitialConfig.InterstitialWasShownAfterLastSessionState; }
    }

    private VideoAdsConfiguration videoAdsConfig;

    private Coroutine delayedOrientationRestoreCoroutine;

    /// <summary>
    /// base.Awake runs first so the base singleton is set before the config is created; a timer of
    /// 0 makes the first Update run the check immediately.
    /// </summary>
    private void Awake()
    {
        base.Awake();

        videoAdsConfig = new VideoAdsConfiguration();
        updateTimer = 0.0f;
    }

    private void Start()
    {
        // The environment getter is set on UnityAdsManager before the implementation is created
        // and initialized.
        UnityAdsManager.Instance.SetEnvironmentGetter(ServicesEnvironments.Instance);
        SetVideoAdsImplementationAndInitialize();

        ConnectionReceivedAfterVideo = false;
        sessionsCounter = PlayerPrefs.GetInt(pprefsKey_videoAdsSessionsCounter, 0);
    }

    /// <summary>
    /// Every 0.3 seconds, if the progressive prize is enabled, resettable and its reset time has
    /// reached 0, asks the server to reset it. The request repeats each period while all these
    /// conditions stay true.
    /// </summary>
    private void Update()
    {
        updateTimer -= Time.deltaTime;

        if (updateTimer <= 0.0f)
        {
            updateTimer = UPDATE_TIMER_PERIOD;

            if (videoAdsConfig != null
                && videoAdsConfig.progressivePrizeConfig != null
                && videoAdsConfig.progressivePrizeConfig.IsEnabled
                && videoAdsConfig.progressivePrizeConfig.CanResetCooldown
                && videoAdsConfig.progressivePrizeConfig.GetResetTime() == 0)
            {
                ServerConnection.Instance.RequestVideoAdsResetProgressive(progressiveRewardPlacement);
            }
        }
    }

    void SetVideoAdsImplementationAndInitialize()
    {
        VideoAdsImplementation videoAdsImplementation = null;
        // The Unity Ads implementation lives as a component on this same GameObject and is handed
        // to the base Initialize.
        videoAdsImplementation = gameObject.AddComponent<UnityAdsVideoAdsImplementation>();

        Initialize(videoAdsImplementation);
    }

    /// <summary>
    /// Starts a new session: matches reset to 0, sessionsCounter takes the stored value, and the
    /// stored value grows by one. For example, stored 4 gives sessionsCounter 4 and stores 5.
    /// </summary>
    private void UpdateSessionsCounter()
    {
        matchesPlayedInThisSession = 0;
        sessionsCounter = PlayerPrefs.GetInt(pprefsKey_videoAdsSessionsCounter, 0);
        PlayerPrefs.SetInt(pprefsKey_videoAdsSessionsCounter, sessionsCounter + 1);
        PlayerPrefs.Save();
    }

    public VideoAdsConfiguration GetVideoAdsConfig()
    {
        return videoAdsConfig;
    }

    /// <summary>
    /// Game time from TimeManager's master source; the reward timeout coroutine measures with it.
    /// </summary>
    protected override float GetTime()
    {
        return TimeManager.Instance.MasterSource.TotalTime;
    }

    /// <summary>
    /// Mutes music and disables the server connection timeout for the length of the ad.
    /// OnVideoStopped and the ShowVideo result callbacks switch the timeout back on.
    /// </summary>
    public override void OnVideoStarted()
    {
        lastGameVolume = GameAudioManager.Instance.GetMusicVolume();
        GameAudioManager.Instance.SetMusicVolume(0.0f);

        ServerConnection.Instance.DisableConnectionTimeout();
    }

    /// <summary>
    /// Re-enables input and the connection timeout, restores the saved volume, hides the ad break
    /// panel and schedules the portrait restore.
    /// </summary>
    public override void OnVideoStopped()
    {
        UIRoot.InputsEnabled = true;
        GameAudioManager.Instance.SetMusicVolume(lastGameVolume);

        ServerConnection.Instance.EnableConnectionTimeout();

        UIRoot.Instance.AdBreakPanel.OnHide();

        RestoreOrientationOnVideoEnd();
    }

    protected override void OnCacheSituationChanged(bool videoIsCached)
    {
    }

    protected override void OnVideoLoadStart()
    {
    }

    protected override void OnVideoLoadFinish()
    {
    }

    /// <summary>
    /// Handles a request that finds no video. It removes the waiting panel, reports "not_available"
    /// for the requested placement and fails an open free-cash popup. It then shows a message and
    /// gives a negative result to the first daily offers section in an open shop.
    /// </summary>
    protected override void OnNoVideosAvailable()
    {
        UIRoot.Instance.RemoveWaitingPanel();

        videoWasAvailable = false;

        if (SoccerAnalyticsEvents.Instance != null)
        {
            SoccerAnalyticsEvents.Instance.OnVideoAdsWatched(requestedPlacement, "not_available");
        }

        if (UIRoot.Instance.freeCashGo.activeSelf)
        {
            UIRoot.Instance.freeCashGo.GetComponent<UIFreeCashPopup>().ProgressiveRewardFail();
        }

        UIRoot.Instance.ShowFeedbackMessage(LocalizationManager.Instance.GetLocaleString("video_ads_not_available_title"), LocalizationManager.Instance.GetLocaleString("video_ads_not_available_text"), 0.58f, null);

        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            var shopScrollerAreas = UIRoot.Instance.ShopScrollerPage.shopScroller.GetScrollableAreas();
            for(int i=0; i < shopScrollerAreas.Count; i++)
            {
                // Only the first UIShopDailyOffersSection found is notified; the break stops the
                // search.
                var item = shopScrollerAreas[i] as UIShopDailyOffersSection;
                if (item != null)
                {
                    item.OnFreeRewardResponse(false);
                    break;
                }
            }
        }
    }

    public void OnConfigDataParsed()
    {
        // Uses 13 seconds when the config has no VideoAdsRewardTimeout entry.
        REWARD_TIMEOUT_SECONDS = ConfigurationManager.Instance.GetFloat("VideoAdsRewardTimeout", 13.0f);
    }

    /// <summary>
    /// Use this method for Interstitial Videos after server session states, not for Bag or Progressive prize.
    /// </summary>
    public void ShowInterstitialVideo(Action<VideoPlayResult> callback)
    {
        // Uses its own parameters with no gamerSid, leaving videoAdsParameters of any rewarded
        // request untouched.
        GenericParameters parameters = new GenericParameters();
        parameters.AddParameter("placement", interstitialPlacement);

        // Recorded so a no-video report names the interstitial placement.
        requestedPlacement = interstitialPlacement;

        ShowVideo(parameters, (result) =>
        {
            ServerConnection.Instance.EnableConnectionTimeout();

            // Counts the interstitial in the config unless the result is INVALID_CACHE, then
            // forwards the result to the caller if one was given.
            OnInterstitialVideoShown(result);

            if(callback != null)
            {
                callback(result);
            }
        });
    }

    /// <summary>
    /// Entry point for rewarded placements; SoccerGDPR decides when OnVideoAdsRequestHandled runs.
    /// </summary>
    public void RequestVideoAds(string placement, Action<VideoPlayResult> callback)
    {
        requestedPlacement = placement;
        videoResultCallback = callback;

        SoccerGDPR.Instance.HandleVideoRequest(OnVideoAdsRequestHandled);
    }

    public void OnVideoAdsRequestHandled()
    {
        // Clears the flags left by the previous request before showing the waiting panel and
        // sending the new one.
        ConnectionReceivedAfterVideo = false;

        serverCallbackReceived = false;
        videoWasAvailable = true;

        UIRoot.Instance.ShowWaitingPanel(LocalizationManager.Instance.GetLocaleString("feedback_please_wait"), true);

        SendVideoAdsTokenRequest();
    }

    /// <summary>
    /// With the new flow enabled, the gamerSid goes to the server as the validation key; otherwise
    /// the video plays with no token.
    /// </summary>
    void SendVideoAdsTokenRequest()
    {
        string validationKey = FillVideoAdsParameters();

        if (ServerConnection.Instance.UnityAdsNewFlowEnabled)
        {
            ServerConnection.Instance.SendVideoAdsTokenRequest(validationKey);
        }
        else
        {
            ShowRewardedVideo();
        }
    }

    /// <summary>
    /// Builds gamerSid as user id, placement and platform joined by underscores. The timed bag adds
    /// the selected slot id plus one. For example, user "u1", bag slot 0 on Android gives
    /// "u1_openTimedBag_android_1"; a progressive request on iOS gives "u1_progressiveReward_ios".
    /// </summary>
    private string FillVideoAdsParameters()
    {
        videoAdsParameters = new GenericParameters();

        string gamerSid;
        if (requestedPlacement.Equals(openTimedBagPlacement))
        {
            gamerSid = PlayerData.Instance.userData.id + "_" + requestedPlacement + "_" + GetPlatform() + "_" + (Manager<TimedBagManager>.Get().currentSelectedBag.slotId + 1);
        }
        else
        {
            gamerSid = PlayerData.Instance.userData.id + "_" + requestedPlacement + "_" + GetPlatform();
        }

        videoAdsParameters.AddParameter("placement", requestedPlacement);
        videoAdsParameters.AddParameter("gamerSid", gamerSid);

        return gamerSid;
    }

    public void ShowRewardedVideo()
    {
        ShowRewardedVideo(string.Empty);
    }

    /// <summary>
    /// With a token, the gamerSid gets "_" and the token appended before playing, e.g.
    /// "u1_progressiveReward_ios_tok".
    /// </summary>
    public void ShowRewardedVideo(string token)
    {
        if (!string.IsNullOrEmpty(token))
        {
            AddTokenToGamerSidString(token);
        }

        ShowVideo(videoAdsParameters, (result) =>
        {
            ServerConnection.Instance.EnableConnectionTimeout();

            if(videoResultCallback != null)
            {
                videoResultCallback.Invoke(result);
            }

            // The server hears of completion only when a token was used and the video completed.
            if (!string.IsNullOrEmpty(token) && result == VideoPlayResult.COMPLETED)
            {
                ServerConnection.Instance.OnVideoAdsFinished(token);
            }

            // The timeout wait starts for every result, including skips and failures, so the
            // waiting UI is always cleared eventually.
            StartCoroutine(RewardedVideoWithTimeout(requestedPlacement, REWARD_TIMEOUT_SECONDS));
        });
    }

    private void AddTokenToGamerSidString(string token)
    {
        // Starts from an empty string when no gamerSid is set, which yields "_" followed by the
        // token.
        string gamerSid = (string)videoAdsParameters.TryGetParamterValue("gamerSid", string.Empty);
        gamerSid = gamerSid + "_" + token;
        videoAdsParameters.AddParameter("gamerSid", gamerSid);
    }

    /// <summary>
    /// Polls serverCallbackReceived once per frame until it turns true or timeoutSeconds of GetTime
    /// pass; 13 seconds by default. On timeout it removes the waiting panel and fails the free-cash
    /// and extra-life popups if open. The flag is always set back to false at the end.
    /// </summary>
    IEnumerator RewardedVideoWithTimeout(string placement, float timeoutSeconds)
    {
        float timeStart = GetTime();

        while (GetTime() - timeStart < timeoutSeconds)
        {
            if (serverCallbackReceived)
            {
                break;
            }

            yield return new WaitForEndOfFrame();
        }

        if (!serverCallbackReceived)
        {
            UIRoot.Instance.RemoveWaitingPanel();

            if (UIRoot.Instance.freeCashGo.activeSelf)
            {
                UIRoot.Instance.freeCashGo.GetComponent<UIFreeCashPopup>().ProgressiveRewardFail();
            }

            SpecialEventExtraLifePopup extraLifePopup = UIRoot.Instance.GetExtraLifePopup();
            if (extraLifePopup != null && extraLifePopup.gameObject.activeSelf)
            {
                extraLifePopup.ExtraLifeFail();
            }
        }

        serverCallbackReceived = false;
    }

    private string GetPlatform()
    {
        RuntimePlatform platform = Application.platform;
        // Any platform other than Android or iPhone, the editor included, gives "unknown" in the
        // gamerSid.
        string platformStr = "unknown";
        if (platform == RuntimePlatform.Android)
        {
            platformStr = "android";
        }
        else if (platform == RuntimePlatform.IPhonePlayer)
        {
            platformStr = "ios";
        }

        return platformStr;
    }

    public void ResetPortraitOrientation()
    {
        if(Screen.orientation != ScreenOrientation.Portrait)
        {
            Screen.orientation = ScreenOrientation.Portrait;
        }
    }

    /// <summary>
    /// Every session state starts a new ad session and counter step before the config consumes the
    /// data.
    /// </summary>
    public void OnDataFromSessionStateReceived(soccer.video_ads data)
    {
        if (isFirstConnection)
        {
            isFirstConnection = false;
        }
        else
        {
            ConnectionReceivedAfterVideo = true;
        }

        UpdateSessionsCounter();

        videoAdsConfig.OnDataFromSessionStateReceived(data);
    }

    public void OnInterstitialVideoShown(VideoPlayResult success)
    {
        // An INVALID_CACHE result leaves the interstitial counters unchanged.
        if (success == VideoPlayResult.INVALID_CACHE)
        {
            //Invalidate, do not count as a real call
            return;
        }

        videoAdsConfig.interstitialConfig.OnInterstitialShown();
    }

    /// <summary>
    /// Stops any pending restore first so only one delayed restore runs at a time.
    /// </summary>
    private void RestoreOrientationOnVideoEnd()
    {
        if(delayedOrientationRestoreCoroutine != null)
        {
            StopCoroutine(delayedOrientationRestoreCoroutine);
        }

        delayedOrientationRestoreCoroutine = StartCoroutine(DelayedOrientationRestore(0.4f));
    }

    public void OnNewGameStarted()
    {
        videoAdsConfig.interstitialConfig.OnNewGameStarted();
    }

    public void OnMatchPlayed()
    {
        // The local match count feeds ShouldShowInterstitial and resets on each session state.
        matchesPlayedInThisSession++;
        videoAdsConfig.interstitialConfig.OnMatchPlayed();
    }

    /// <summary>
    /// Waits on the native realtime clock rather than GetTime before forcing portrait.
    /// </summary>
    IEnumerator DelayedOrientationRestore(float delaySeconds)
    {
        float startTime = PluginsUtils.GetNativeRealtimeSinceStartup();

        while (PluginsUtils.GetNativeRealtimeSinceStartup() - startTime < delaySeconds)
        {
            yield return new WaitForEndOfFrame();
        }

        ResetPortraitOrientation();
    }

    public void OnServerCallback()
    {
    }

    /// <summary>
    /// Calls to Log are compiled only when UNITY_EDITOR or MIT_DEVELOPMENT is defined.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR"), System.Diagnostics.Conditional("MIT_DEVELOPMENT")]
    private static void Log(string logStr)
    {
    }
}
