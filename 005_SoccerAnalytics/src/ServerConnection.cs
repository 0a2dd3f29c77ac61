/*
 * Applies the server's session messages on the client. A session_state message passes through
 * SessionStateReceived, which resets per-session flags, credits bonuses and awards, records server
 * countdowns with the realtime they arrived, and sets up the events, customization, ads, tutorial
 * and promotion managers in a fixed order before choosing a page. A disconnect message is split by
 * reason, and all but one path then run a shared tail that marks the client Offline and informs
 * listeners. The fields isUpdatingGuest, retryFbToken, initSessionStateArrived and
 * initPlayerDataArrived link session states to the guest upgrade and login flow, so a session
 * state that arrives during an upgrade resends it. Matches cut short are recorded in PlayerPrefs
 * and reported again on each session state.
 */
using UnityEngine;
using SoccerNotification;
using soccer;
using Soccer;
using System;
using System.Collections.Generic;
using DALTETEC.JSON;

public partial class ServerConnection : MonoBehaviour
{
    /// <summary>
    /// Set to Offgame when a session state has been applied and to Offline at the end of
    /// ClientDisconnectReceived. A Playing value at disconnect time makes the disconnect send a
    /// desync request first.
    /// </summary>
    public ClientState CurrentState = ClientState.None;

    // Server props switch the video ads over to the token flow.
    public bool UnityAdsNewFlowEnabled { get; private set; }

    // Configuration files are checked again when the server reports a newer version.
    public bool DownloadConfigFilesActive = true;

    /// <summary>
    /// Latest free coins bonus, replaced on each session state and on each collect result.
    /// freeCoinsBonusDataReceiveTime holds the native realtime at which it arrived, so a countdown
    /// in it can be read against the time that has passed since.
    /// </summary>
    public free_coins_bonus freeCoinsBonusData = null;
    public float freeCoinsBonusDataReceiveTime = 0f;

    /// <summary>
    /// Competition of the latest session state. That session's leaderboard result is saved under
    /// this id.
    /// </summary>
    public uint CompetitionId = 0;

    /// <summary>
    /// Filled from UIManager.Instance on the first session state. Later handlers such as
    /// UserInfoUpdateReceived read FrontPopup through it.
    /// </summary>
    private UIManager uiMng;
    /// <summary>
    /// Looked up by the "BallReferee" tag on first use, then reused. It is hidden on each session
    /// state.
    /// </summary>
    private GameObject refereeBall;
    /// <summary>
    /// Handles to running coroutines. They are kept so each one can be stopped before it is
    /// restarted, or when the session ends.
    /// </summary>
    private Coroutine ping_coroutine;
    private Coroutine gameResultsDelayedCoroutine;
    private Coroutine watingForMatching_coroutine;

    /// <summary>
    /// sessionStateArrived backs the public property. isLoggingIn makes the next session state
    /// close the wait panel and call the front popup's LoginCallback. canShowWelcomeBackBonus is
    /// cleared by a Facebook bonus, an upgrade bonus, a client update or a shown free spin popup,
    /// so those popups do not stack.
    /// </summary>
    private bool sessionStateArrived = false;
    private bool isLoggingIn = false;
    private bool tryingConnecting = false;
    private bool connectedToServer = false;
    private bool waitingForResults = false;
    private bool waitingLoginCountryCode = false;
    private bool canShowWelcomeBackBonus = true;
    /// <summary>
    /// User id of the previous session state. The empty default marks that no session state has
    /// arrived yet, which is how a first session is told apart from a re-login.
    /// </summary>
    private string prevUserId = string.Empty;

    /// <summary>
    /// Set while an upgrade_guest request waits for its result. Together with retryFbToken, it lets
    /// a session state that arrives first send the same token again.
    /// </summary>
    private bool isUpdatingGuest = false;
    private string retryFbToken = string.Empty;

    /// <summary>
    /// Server countdowns in seconds, each stored next to the native realtime at which it was
    /// received. A countdown only has meaning together with that moment.
    /// </summary>
    private float freeSpinDataReceiveTime = 0f;
    private long freeSpinSecsUntilNext = 0;
    private float competitionDataReceiveTime = 0f;
    private float competitionSecsUntilNext = 0f;

    /// <summary>
    /// Read-only view of whether a session state has been applied. SessionStateReceived sets it.
    /// </summary>
    public bool SessionStateArrived
    {
        get { return sessionStateArrived; }
    }

	/// <summary>
	/// Applies one session_state message. Order matters here. PlayerData is initialized before the
	/// managers that read user data. Bonuses are checked before the free spin popup so that they
	/// can block it. Leaderboard flags are reset before they are filled. Page navigation and
	/// pending match reports come after the state is marked Offgame.
	/// </summary>
	void SessionStateReceived (session_state data)
	{
        // Skipped when the network loop is no longer running, so a late message cannot set the
        // game up again after shutdown.
        if (!threadLooping)
            return;

        DealsManager.Get().SetupDeals(data.shop_card_data);
        if (Soccer.GameplayManager.Get() != null)
            Soccer.GameplayManager.Get().SessionStateReceived();

        // The session state timeout check stops here unless timeouts are disabled. Stopping it
        // prevents the check from reporting a failure for a session that has arrived.
        if (!disableServerConnectionTimeout)
            StopSessionStateCheck();

        if (uiMng == null)
            uiMng = UIManager.Instance;

        sessionStateArrived = true;
        resumeFromPause = false;

        // The alternate token is stored only when the server sent one and this session did not log
        // in with it.
        if (!data.using_alternate_token && !string.IsNullOrEmpty(data.alternate_token))
            PlayerPrefs.SetString(ServerConnection.alternateTokenID, data.alternate_token);

        // While a Facebook login is under way, this state is not applied. A credentials login
        // starts instead, and its own session state then runs the full setup.
        if (LoginManager.Instance.isLoggingingFacebook)
        {                       
            ServerConnection.Instance.LoginWithCredentials(create_session.realm_enum.FACEBOOK, true);
            return;
        }

        if (data.settings != null)
        {
            for(int i = 0; i < data.settings.Count; i++)
            {
                switch(data.settings[i].name)
                {
                    // Each stored flag is the negation of the server value. For example, a
                    // bool_value of true leaves ReceiveFriendsOnlineStatusEnabled false and saves
                    // 0 under "ReceiveFriendsOnlineStatus".
                    case setting.setting_enum.FRIENDS_ONLINE_STATUS:
                    {
                        GameManager.ReceiveFriendsOnlineStatusEnabled = !data.settings[i].value.bool_value;
                        PlayerPrefs.SetInt("ReceiveFriendsOnlineStatus", GameManager.ReceiveFriendsOnlineStatusEnabled ? 1 : 0);
                        break;
                    }
        
                    case setting.setting_enum.SHOW_ONLINE_STATUS:
                    {
                        GameManager.SendMyOnlineStatusEnabled = !data.settings[i].value.bool_value;
                        PlayerPrefs.SetInt("SendMyOnlineStatus", GameManager.SendMyOnlineStatusEnabled ? 1 : 0);
                        break;
                    }
                }
            }
        }

        // CancelInvoke with no arguments cancels every pending Invoke on this MonoBehaviour, so
        // calls scheduled during the previous session do not fire.
        CancelInvoke();

        // The old RTT loop is stopped before a new one starts, so repeated session states keep a
        // single ping loop running.
        if (ping_coroutine != null)
            StopCoroutine(ping_coroutine);
        ping_coroutine = StartCoroutine(ComputeRTTLoop());

        // Captured before isLoggingIn is cleared below. The login promotion events near the end of
        // the method still need to know whether this state answered a login.
        bool wasLogin = isLoggingIn;
        
        GameManager.ResetUserInfoUpdateDelayed();

        // Example: prevUserId "" and user_id "u1" gives isNewUser true and wasPrevUserEmpty true.
        // "u1" then "u2" gives isNewUser true and wasPrevUserEmpty false. "u1" then "u1" gives
        // isNewUser false.
        var isNewUser = (prevUserId != data.user_id);  
        var wasPrevUserEmpty = (prevUserId == string.Empty);
        prevUserId = data.user_id;
        var gameObject = SoccerPromotions.Instance;
        // For a new user, promotion events are held until initialization ends. The same user
        // change is passed to OnSessionStateReceived later in this method.
        if(gameObject != null && isNewUser)
        {
            gameObject.DeferPromotionEventsToInitializationEnd();
        }

        SoccerRateIt.Instance.SetRateIsEnabledOnServer(data.rate_it_enabled);

        if (isLoggingIn)
        {
            // The wait panel is closed and the front popup gets LoginCallback(true) only when this
            // state answers a login. DontRequireReceiver lets popups without that method ignore
            // it.
            UIRoot.Instance.waitConnectionPanelGo.GetComponent<UIWaitConnectionPanel>().OnConnectionToServerDone();
            isLoggingIn = false;
            if(uiMng.FrontPopup != null) 
            {
                uiMng.FrontPopup.SendMessage("LoginCallback", true, SendMessageOptions.DontRequireReceiver); 
            }
        }

        // receive updated configuration        
        if(DownloadConfigFilesActive)
        {
            // Only a strictly newer server configuration starts a check. For example, used 12 and
            // latest 12 does nothing, while latest 13 calls CheckConfigurationFile.
            var used_config_version = ConfigurationManager.Instance.GetUsedConfigurationVersion();
            if(data.latest_configuration > used_config_version)
            {                
                ConfigurationManager.Instance.CheckConfigurationFile();
            }
        }

        CareerManager.Instance.SetupEndlessInfiniteMatches();
                
        // The upgrade info panel is offered at most once per app version and realm. The first_time
        // key is cleared right after the check whether or not the panel was requested, and
        // last_upgrade_info_shown must differ from the current version. Guests must also have
        // finished the shooting race tutorial.
        GameManager.ShowUpgradeInfoPanel = false;
        var version = PluginsUtils.GetVersionString();
        if (PlayerData.Instance.loginData.realm != soccer.create_session.realm_enum.FACEBOOK)
        {
            var firstTime = (PlayerPrefs.GetInt("first_time_guest_"+version, 1) == 1);
            var tutorialComplete = Manager<TutorialManager>.Get().GetStateDone(typeof(ShootingRaceTutorial));
            if (firstTime && tutorialComplete && ConfigurationManager.Instance.IsUpgradeInfoPopupEnabled() && PlayerPrefs.GetString("last_upgrade_info_shown",string.Empty) != version)
                GameManager.ShowUpgradeInfoPanel = true;
            PlayerPrefs.SetInt("first_time_guest_"+version, 0);
        }
        else // facebok
        {
            var firstTime = (PlayerPrefs.GetInt("first_time_fb_" + version, 1) == 1);
            // tokenHasChanged is true if user was logged as guest, and is logging as fb
            if (firstTime && tokenHasChanged && ConfigurationManager.Instance.IsUpgradeInfoPopupEnabled() && PlayerPrefs.GetString("last_upgrade_info_shown", string.Empty) != version)
                GameManager.ShowUpgradeInfoPanel = true;
            PlayerPrefs.SetInt("first_time_fb_" + version, 0);
        }

        tokenHasChanged = true;

        if (SoccerFacebook.Instance.IsLoggedIn)
        {
            SoccerFacebook.Instance.RefreshPermissionsDeclined();        
        }

        // The bonus is stored together with its receive time. FreeCoinsReceived later replaces
        // both the same way.
        freeCoinsBonusData = data.free_coins_bonus;
        freeCoinsBonusDataReceiveTime = PluginsUtils.GetNativeRealtimeSinceStartup();

        // Skills and bundle ids are reset only when an earlier session state had arrived, that is
        // on a re-login of the same or another user. The first session of the run skips this.
        if (!wasPrevUserEmpty)
        {
            Soccer.SkillsManager.Instance.ResetSkills();
            CustomizationDownloadsManager.Get().SynchBundleIdsWithServer();
        }
        
        // Initialized before the analytics, GDPR, league and customization steps below, which read
        // PlayerData.Instance.userData.
        PlayerData.Instance.Initialize(data);
        if(SoccerAnalyticsEvents.Instance != null){
            SoccerAnalyticsEvents.Instance.OnSessionStateReceived();
            SoccerAnalyticsEvents.Instance.OnPayingCustomerInfo(data.is_paying_customer);
        }

        cup_event_status_data eventStatus = null;
        cup_event_status_data eventStatusNext = null;
        
        // Among the cup event entries, the last one typed "current" wins and the first one typed
        // "next" is kept. Entries with a null type are skipped.
        if (data.cup_event_status_list != null){
            for (int i=0; i< data.cup_event_status_list.Count; ++i){
                if (data.cup_event_status_list[i].cup_event_type != null && data.cup_event_status_list[i].cup_event_type.Equals("current"))
                    eventStatus = data.cup_event_status_list[i].cup_event_status;
                else if (eventStatusNext == null && data.cup_event_status_list[i].cup_event_type != null && data.cup_event_status_list[i].cup_event_type.Equals("next")) {
                    eventStatusNext = data.cup_event_status_list[i].cup_event_status;
                }
            }
        }

        // Empty winnings lists are padded in place to three zeros before they are passed on, so []
        // becomes [0, 0, 0]. A non-empty list is passed as received.
        if (eventStatus != null) {
            var scoresList = eventStatus.winnings_count;
            if(scoresList.Count == 0) {
                scoresList.Add(0);
                scoresList.Add(0);
                scoresList.Add(0);
            }
            var vipScoresList = eventStatus.vip_winnings_count;
            if(vipScoresList.Count == 0) {
                vipScoresList.Add(0);
                vipScoresList.Add(0);
                vipScoresList.Add(0);
            }
            
            Manager<SpecialEventsManager>.Get().SetActiveEvent(
                eventStatus.current_chapter_id,
                eventStatus.is_playing,
                eventStatus.current_stage_id,
                eventStatus.lives,
                eventStatus.secs_to_coming_soon,
                eventStatus.secs_to_start,
                eventStatus.secs_to_end,
                eventStatus.secs_to_end_session,
                eventStatus.secs_to_ui_end,
                eventStatus.secs_to_last_continue,
                eventStatus.free_ticket_available,
                eventStatus.allowed_tier_ids,
                eventStatus.custom_fee,
                eventStatus.custom_prize,
                eventStatus.max_stage_id,
                eventStatus.previous_stage_id,
                eventStatus.attempt_count,
                scoresList,
                eventStatus.start_level,
                eventStatus.can_refill_life,
                vipScoresList                
            );
            SoccerAnalyticsEvents.Instance.OnCupEventServerUpdate();
        }
        else {
            // With no current entry, the active event is unset so that an event from an earlier
            // session does not remain. The next and visible events follow the same rule.
            Manager<SpecialEventsManager>.Get().UnsetActiveEvent();
        }

        if (eventStatusNext != null) {               
            Manager<SpecialEventsManager>.Get().SetNextEvent(eventStatusNext.current_chapter_id, 
                                                                                  eventStatusNext.secs_to_coming_soon,
                                                                                  eventStatusNext.secs_to_start,
                                                                                  eventStatusNext.secs_to_end,
                                                                                  eventStatusNext.secs_to_end_session,
                                                                                  eventStatusNext.secs_to_ui_end,
                                                                                  eventStatusNext.secs_to_last_continue);
        }
        else {
            Manager<SpecialEventsManager>.Get().UnsetNextEvent();
        }
        
        if (data.cup_event_visibility != null)
        {
            int vchapterId = data.cup_event_visibility.visible_chapter_id;
            long vsecs = data.cup_event_visibility.secs_to_end_visibility;
            Manager<SpecialEventsManager>.Get().SetVisibleEvent(vchapterId, vsecs);
        }
        else
        {
            Manager<SpecialEventsManager>.Get().UnsetVisibleEvent();
        } 

        AchievementsManager.completedAchiesLevels = data.achievements;
        AchievementsManager.achiLevelsToCollect = data.achievements_to_collect;
 
        // customization part        
        ConfigurationManager.Instance.InitializeCharacterCustomizationManager();              
        // Customization data is read after the customization manager is initialized on the line
        // above. The page is then told that the user may have changed.
        PlayerCustomizationDataHolder.Get().ReadPlayerDataFromServer(data);
        UIRoot.Instance.CustomizePage.OnUserChanged();      
        
        if(Manager<OtherUserDataStorage>.Get() != null)
            Manager<OtherUserDataStorage>.Get().Clear();          
        
        if (SoccerNewsfeed.Instance)
        {
            SoccerNewsfeed.Instance.SetPayingUser(data.is_paying_customer);
        }

        if(SoccerVideoAds.Instance != null){
            SoccerVideoAds.Instance.OnDataFromSessionStateReceived(data.video_ads_status);
        }

        // go for gdpr
        if(SoccerGDPR.Instance != null){
            // The market research token is the first subsystem token of that type. If there is
            // none, GDPR is initialized with an empty token.
            string palsToken = string.Empty;
            foreach(subsystem_auth_token authToken in data.subsystem_auth_token_data)
            {
                if (authToken.type == subsystem_auth_token.subsystem_type.EXCHANEMARKETRESEARCH)
                {
                    palsToken = authToken.token;
                    break;
                }
            }

            SoccerGDPR.Instance.Initialize(PlayerData.Instance.userData.id, data.country_code, palsToken);
        }

        if(SoccerInApps.Instance != null){
            SoccerInApps.Instance.OnSessionStateReceived();
            SoccerInApps.Instance.SetIsPurchaserFlag(data.is_paying_customer);
        }
        
        SoccerABTests.Instance.TreatABTestData(data.user_abtests);
        if(Manager<KVMapHolderManager>.Get() != null){
            Manager<KVMapHolderManager>.Get().RegisterKeyValues(data.user_kv_map);
        }

        // Runs again here, after the AB test data and key values have been registered.
        CareerManager.Instance.SetupEndlessInfiniteMatches();

        ConfigurationManager.Instance.ParseABTestedTabs();

        Manager<ChatManager>.Get().RefreshActiveFlags();

        // An empty timed bag list initializes the manager without data and switches the feature
        // off. Any entries initialize it with that data.
        if (data.user_timed_bags.Count == 0)
        {
            Manager<TimedBagManager>.Get().Initialize();
            TimedBagManager.AreTimedBagsEnabled = false;
        }
        else
        {
            Manager<TimedBagManager>.Get().Initialize(data.user_timed_bags);
        }

        FriendsRemoteNotifications.Analyze();

        // custom bonus (after server prizes)          
        bool isFacebookUser = (PlayerData.Instance.loginData.realm == create_session.realm_enum.FACEBOOK);        
        // Three checks can clear canShowWelcomeBackBonus: a positive Facebook bonus for a Facebook
        // realm, any upgrade bonus, and an available client update. Because they run first, a free
        // spin that is ready now only gets its popup when none of them applied.
        var bonusGivenAfterFacebookBonus = false;
        
        if(isFacebookUser && data.facebook_bonus != null && data.facebook_bonus.delta_amount > 0)
        {
            if (SoccerFacebook.Instance != null)
                SoccerFacebook.Instance.DisableLikeForFirstSessionAfterFirstLogin();

            bonusGivenAfterFacebookBonus = true;
            PlayerData.Instance.SpendHardCurrency(data.facebook_bonus.delta_amount);

            GameManager.FacebookLoginPrize = data.facebook_bonus.delta_amount;
            GameManager.FacebookLoginName = true;
            canShowWelcomeBackBonus = false;
        }        
        
        if (data.upgrade_bonus != null)
        {              
            PlayerData.Instance.SpendHardCurrency(data.upgrade_bonus.delta_amount);

            GameManager.UpgradeGamePrize = data.upgrade_bonus.delta_amount;
            canShowWelcomeBackBonus = false;

            if (ConfigurationManager.Instance.IsUpgradeInfoPopupEnabled())
			    GameManager.ShowUpgradeInfoPanel = true;           
        }

        if (data.is_client_update_available)
        {
            canShowWelcomeBackBonus = false;
            GameManager.UpgradeGameInvite = true;
        }

        // Parsed on every session state. OnServerPropsReceived turns the ads token flow off before
        // reading the props.
        OnServerPropsReceived(data.server_props);                                       

        GameManager.CanShowFreeSpinAvailable = false;
        GameManager.FirstSessionGiftAvailable = false;
        GameManager.DailyBonusQuantity = data.daily_bonus_quantity;        
        GameManager.DailyBonusType = data.daily_bonus_type;

        freeSpinDataReceiveTime = PluginsUtils.GetNativeRealtimeSinceStartup();
        freeSpinSecsUntilNext = data.secs_until_next_free_bonus_spin;
        
        GameManager.FreeSpinAvailable = false;
        // secs_until_next_free_bonus_spin -1 and 0 both make the free spin available. Only 0 may
        // also raise its popup, and only outside the tutorial when no bonus took the welcome slot.
        // A positive value such as 3600 leaves the spin unavailable and is stored as the
        // countdown.
        if (data.secs_until_next_free_bonus_spin == -1)
        {
            GameManager.FirstSessionGiftAvailable = false;
            GameManager.FreeSpinAvailable = true;
        }
        else if (data.secs_until_next_free_bonus_spin == 0)
        {
            GameManager.FreeSpinAvailable = true;
            
            if (canShowWelcomeBackBonus && !Manager<TutorialManager>.Get().IsInTutorial())
            {
                GameManager.CanShowFreeSpinAvailable = true;
                canShowWelcomeBackBonus = false;
            }
        }

        CareerManager.Instance.SetupCareerStatus(data.career_status);                

        // leaderboard awards
        GameManager.LeaguePromoIdx = -1;
        // Leaderboard outcome fields are reset first, so values from an earlier session do not
        // survive when leaderboard_result_data is null.
        GameManager.CompetitionResultInfo = null;        
        GameManager.CompetitionAwardResultList = null;
        GameManager.ShowLastCompetitionLeagueResult = false;
        
        CompetitionId = data.competition_id;
        if (data.leaderboard_result_data != null)
        {
            var isAwardResult = false;
            var prevCompetitionResultHadManyWinnigns = data.leaderboard_result_data.winnings != 0;
        
            List<leaderboard_result> ranking = data.leaderboard_result_data.leaderboards ;
            for(int i = 0; i < ranking.Count; i++)
            {
                leaderboard_result leaderboard = ranking[i];
                if (leaderboard == null)
                    continue;

                // Friends and world boards count only when configuration enables them, while other
                // types pass both checks. A board with a positive award has its amount applied to
                // the matching currency and is added to CompetitionAwardResultList. That list
                // stays null when no board awarded anything.
                if ((leaderboard.type != leaderboard_result.result_type.FRIENDS) || ConfigurationManager.Instance.IsLeaderboardFriendsEnabled())
                {
                    if ((leaderboard.type != leaderboard_result.result_type.WORLD) || ConfigurationManager.Instance.IsLeaderboardWorldEnabled())
                    {                    
                        leaderboard_award award = GameManager.GetLeaderboardAward(leaderboard);
                        if(award != null && award.amount > 0)
                        {                            
                            if (award.type == leaderboard_award.result_type.HARD_CURRENCY)
                            {
                                PlayerData.Instance.SpendHardCurrency((int)award.amount);

                            }
                            else
                            {
                                PlayerData.Instance.SpendSoftCurrency((int)award.amount);

                            }

                            if (GameManager.CompetitionAwardResultList == null)
                                GameManager.CompetitionAwardResultList = new List<leaderboard_result>();

                            GameManager.CompetitionAwardResultList.Add(leaderboard);

                            isAwardResult = true;
                        }                        
                    }
                }
            }

            
            // The league result panel is requested only when the server reports winnings but no
            // award was applied here. For example, winnings of 2 with both boards disabled in
            // configuration would request it.
            if(prevCompetitionResultHadManyWinnigns && !isAwardResult)
            {
                GameManager.ShowLastCompetitionLeagueResult = true;
            }   

            GameManager.CompetitionResultInfo = data.leaderboard_result_data;
            PlayerData.Instance.SaveCompetitionResult(CompetitionId, GameManager.CompetitionResultInfo);

            // League promotion is tracked per user in PlayerPrefs. If 2 is stored and the server
            // sends 3, then 3 is saved and LeaguePromoIdx becomes 3. The next session with 3 finds
            // no increase and leaves it at -1. A league below 1 is ignored.
            if(data.current_league >= 1)
            {
                var currentLeagueId = (int) data.current_league;
                var serverCurrentLeadeagePref = PlayerPrefs.GetInt(PlayerData.Instance.userData.id + "_current_league", 0);
                if(currentLeagueId > serverCurrentLeadeagePref)
                {
                    PlayerPrefs.SetInt(PlayerData.Instance.userData.id + "_current_league", currentLeagueId);
                    PlayerPrefs.Save();
                    GameManager.LeaguePromoIdx = currentLeagueId;
                }
            }
        }

        // The connection flags are set before the page change and the pending match reports below,
        // which send requests.
        CurrentState = ClientState.Offgame;
        tryingConnecting = false;
        connectedToServer = true;
        waitingForResults = false;
        
        Manager<TutorialManager>.Get().SessionStart(data.tutorial_data.index, data.tutorial_data.completed_states);

        // Promotion events fire only for a new user. The login, realm and paying status events
        // fire only when this state answered a login.
        SoccerPromotions slime = SoccerPromotions.Instance;
        if(slime != null && isNewUser)
        {
            slime.OnSessionStateReceived(wasPrevUserEmpty);

            if(wasLogin)
            {
                slime.TriggerPromotionEvent("SESSION_STARTED");
                slime.TriggerPromotionEvent("USER_LOGGED_IN");
                if(PlayerData.Instance.loginData.realm == soccer.create_session.realm_enum.FACEBOOK)
                {
                    slime.TriggerPromotionEvent("USER_LOGGED_IN_AS_FACEBOOK");
                }
                else if(PlayerData.Instance.loginData.realm == soccer.create_session.realm_enum.GUEST)
                {
                    slime.TriggerPromotionEvent("USER_LOGGED_IN_AS_GUEST");
                }
                
                waitingLoginCountryCode = true;                

                slime.TriggerPromotionEvent(data.is_paying_customer ? "IS_PAYING_USER" : "IS_NONPAYING_USER");                
            }
        }

        if(slime != null)
        {
            slime.OnAbTestData(data.user_abtests);
        }

        // The competition countdown is stored with its receive time. It also fixes the end moment
        // used for the league notification below.
        competitionDataReceiveTime = PluginsUtils.GetNativeRealtimeSinceStartup();
        competitionSecsUntilNext = (float) data.seconds_to_competition_end;

        // CODE ENABLE NOTIFICATION FOR LEAGUES ALL MONDAY AT 19H, SERVER DON'T SEND THIS VALUE!!!!!!
        System.DayOfWeek targetDayOfTheWeek = System.DayOfWeek.Monday;
        int targetHour = 19;

        // DayOfWeek numbers Sunday as 0, so requiredDays counts forward to Monday. An end on
        // Wednesday gives (1 - 3 + 7) % 7 = 5, which schedules the following Monday at 19:00.
        DateTime notificationDateTime = System.DateTime.Now.AddSeconds(competitionSecsUntilNext);
        DateTime finalDateTime;
        int requiredDays = ((int)targetDayOfTheWeek - (int)notificationDateTime.DayOfWeek + 7) % 7;
        int hoursToSum = (targetHour - notificationDateTime.Hour);
        // On a Monday, the time becomes 19:00 that day unless the end hour is already 19 or later.
        // An end at 18:40 gives hoursToSum 1 and stays on the same day. An end at 19:30 gives 0
        // and, like 20:00, moves to the next Monday.
        if (requiredDays == 0)
        {
            finalDateTime = new DateTime(notificationDateTime.Year, notificationDateTime.Month, notificationDateTime.Day, targetHour, 0, 0);
            if (hoursToSum <= 0)
            {
                finalDateTime = finalDateTime.AddDays(7);
            }
           
        }
        else
        {
            finalDateTime = new DateTime(notificationDateTime.Year, notificationDateTime.Month, notificationDateTime.Day, targetHour, 0, 0);
            finalDateTime = finalDateTime.AddDays(requiredDays);
        }
        
        GameManager.CompetitionNotifDateTime = finalDateTime;
        
        // Network error, waiting, feedback, gift and refill panels left from before the session
        // are removed.
        UIRoot.Instance.RemoveNetworkErrorPanel();        
        UIRoot.Instance.RemoveWaitingMiniPanel();

        UIRoot.Instance.RemoveFeedbackMessage();
        UIRoot.Instance.RemoveSendGiftsPanel();
        UIRoot.Instance.RemoveVideoAdsCareerRefillPanel();

        // On a user change, the main page, the tiers page first-visit flags, friend challenge
        // notifications, friend lists and career state are reset for the new account.
        if (isNewUser)
        {
            UIRoot.Instance.MainPage.ResetIsInitialized();
            UITiersPage.FirstTimeInTiersPageShooting = true;
            UITiersPage.FirstTimeInTiersPageAttackerDefender = true;
            NotificationsManager.Instance.RemoveNotificationsOfType(NotificationType.FriendChallange);
            PlayWithFriendsManager.Instance.ClearFriendsList();
            PlayWithFriendsManager.Instance.ResetPlayWithFriendsData();
            CareerManager.Instance.OnUserChanged();
        }
        
        UIRoot.Instance.AchievementsPanel.InvalidateAchievementsUI();
                
        LoginManager.Instance.OnLogin();
                   
        if(watingForMatching_coroutine != null)
            StopCoroutine(watingForMatching_coroutine);

        // The main page is entered only for the first session state after player data
        // initialization, and only when no guest upgrade needs resending. initSessionStateArrived
        // is then set so that later session states stay on the current page.
        var shouldRetryUpgrade = retryUpgrade || isUpdatingGuest;
        if(initPlayerDataArrived && !initSessionStateArrived && !shouldRetryUpgrade)
        {
            GameManager.Instance.OnChangingToPage("MainPage", false);
            uiMng.GoToPage("MainPage");
        }

        initSessionStateArrived = true;
        initPlayerDataArrived = false;

        // Runs on every session state. Each pending match is reported at most once, because
        // CheckForPendingMatch deletes its record first.
        ServerConnection.Instance.CheckForPendingMatch(ServerConnection.PendingMatch.Bot);
        ServerConnection.Instance.CheckForPendingMatch(ServerConnection.PendingMatch.Minigame);

        // A guest upgrade that is still outstanding, or marked for retry, is sent again with the
        // stored token. That path skips the main page button refresh.
        if(shouldRetryUpgrade)
        {
            SendUpgradeGuestRequest(retryFbToken);
        }
        else
        {
            if(UIManager.Instance.ActivePage != null && UIManager.Instance.ActivePage.GetComponent<UIMainPage>() != null)
                UIManager.Instance.ActivePage.GetComponent<UIMainPage>().RefreshButtons();
        }

        UIRoot.AvoidChallenges = false;

        GameManager.FacebookInviteRewardList = null;
        GameManager.ShowFacebookFriendsInvite = false;
        GameManager.ShowFacebookInviteLogin = false;

        if (PlayerData.Instance.loginData.realm == soccer.create_session.realm_enum.FACEBOOK)
        {
            // For Facebook users, friends are requested and friend challenge notifications
            // cleared. Referral coins are credited one reward at a time, and only while the invite
            // prize popup is enabled. The list is kept for that popup and set to null otherwise.
            PlayWithFriendsManager.Instance.SendFriendsRequest();
            NotificationsManager.Instance.RemoveNotificationsOfType(NotificationType.FriendChallange);
            if (SoccerGifts.Instance != null)
                SoccerGifts.Instance.OnSessionStateReceived(data, isNewUser && !wasPrevUserEmpty);

            bool isFacebookInvitePrizePopupEnabled = ConfigurationManager.Instance.IsFacebookInvitePrizePopupEnabled();

            if(data.facebook_referral_rewards != null && isFacebookInvitePrizePopupEnabled)
            {
                var count = data.facebook_referral_rewards.Count;
                for (int i = 0; i < count; ++i)
                {
                    PlayerData.Instance.SpendSoftCurrency(data.facebook_referral_rewards[i].coins);
                }
            }
            GameManager.FacebookInviteRewardList = isFacebookInvitePrizePopupEnabled ? data.facebook_referral_rewards : null;
        }

        SoccerRewardedLinks.Instance.OnSessionStateReceived();
        SoccerStoreChanges.Instance.RefreshReplacements();

        // A zero or negative timestamp leaves the client time unsynced.
        if(data.server_timestamp > 0)
            PlayerData.Instance.SyncClientAndServerTime(data.server_timestamp);
        
        // A session state that arrives on the matchmaking page takes the user out of the queue and
        // back to the main page.
        if (UIManager.Instance.ActivePage != null && UIManager.Instance.ActivePage.GetComponent<UIMatchMakingPage>() != null)
            LeaveGameQueue("MainPage", true);

        if(refereeBall == null)
            refereeBall = GameObject.FindGameObjectWithTag("BallReferee");

        refereeBall.SetActive(false);

        UIWCEndRewardPage.AwardConsumed = false;

        if(data.seasonal_leaderboard_registration_data != null)
        {
            Manager<WclManager>.Get().serverScoreboard = data.seasonal_leaderboard_registration_data.seasonal_leaderboard_id;
        }
        // A seasonal award is applied by currency type, and any other type credits nothing.
        // OnLeaderboardsEnded is still called with the result either way.
        if(data.seasonal_leaderboard_result_data != null)
        {
            if (data.seasonal_leaderboard_result_data.award != null)
            {
                if (data.seasonal_leaderboard_result_data.award.type == leaderboard_award.result_type.HARD_CURRENCY)
                {
                    PlayerData.Instance.SpendHardCurrency((int) data.seasonal_leaderboard_result_data.award.amount);
                }
                else if (data.seasonal_leaderboard_result_data.award.type == leaderboard_award.result_type.SOFT_CURRENCY)
                {
                    PlayerData.Instance.SpendSoftCurrency((int) data.seasonal_leaderboard_result_data.award.amount);
                }
            }
            Manager<WclManager>.Get().OnLeaderboardsEnded(data.seasonal_leaderboard_result_data);
        }

        Manager<LuckyShotManager>.Get().SetConfigurationData(data.lucky_shot_status);
        
        // A lucky shot that is due now (0 seconds or fewer) gets its popup when the general
        // parameter LSImmediatePopupActive allows it. That parameter defaults to true.
        if(data.lucky_shot_status.secs_until_next_free_lucky_shot <= 0)
        {
            GameManager.CanShowLuckyShotAvailable = ConfigurationManager.Instance.GetGeneralParameter("LSImmediatePopupActive", true);
        }
        else
        {
            GameManager.CanShowLuckyShotAvailable = false;
        }

        Manager<WelcomeBonusManager>.Get().Initialize(data.welcome_bonus_data);

        FootballDailyDealsManager.GetInstance.ReceivedDataFromServer(data.new_shop_deal_status);
    }

    public void OpponentLeaveReceived()
    {
        Manager<Soccer.GameplayManager>.Get().OnOpponentLeaveReceived();
    }

    /// <summary>
    /// Ends the session according to the disconnect reason. All branches except the Facebook token
    /// refresh then fall into the shared tail. The tail clears the match flags, sets Offline, stops
    /// the delayed results coroutine and informs PlayerData, the listeners, gameplay and the wait
    /// panel.
    /// </summary>
    public void ClientDisconnectReceived(soccer.disconnect disconnectData)
    {
        StopSessionStateCheck();

        var isSameSessionID = false;

        // Either EXPIRE or the raw reason value 203 takes this branch. It is the only branch that
        // passes true to the listeners' OnConnectionLost.
        if (disconnectData.reason == soccer.disconnect.reason_enum.EXPIRE || (int)disconnectData.reason == 203)
        {
            if (CurrentState == ClientState.Playing)
            {
                soccer.req req = new soccer.req();
                req.type = soccer.req.type_enum.desync;
                SendRequest(req, GameManager.BotEnabled, true);
            }

            isSameSessionID = true;

            //stop post gameplay delayed corutine in case it's running      
            if (gameResultsDelayedCoroutine != null)
            {
                StopCoroutine(gameResultsDelayedCoroutine);
                gameResultsDelayedCoroutine = null;
            }

            GameManager.Instance.OnConnectionLost(true);
            
            if(Soccer.GameplayManager.Get() != null)
                Soccer.GameplayManager.Get().OnDisconnected();

            UILoginPage.forceHideAll = true;
            UIManager.Instance.GoToPage("LoginPage");
            GameManager.Instance.OnChangingToPage("LoginPage", false);            
            UIRoot.Instance.RemovePanelsOfflineMode();
            UIRoot.Instance.ShowFeedbackMessage(LocalizationManager.Instance.GetLocaleString("feedback_relogin_title"), LocalizationManager.Instance.GetLocaleString("feedback_relogin_descr"), 0.9f, ReLoginCallback);

            if(watingForMatching_coroutine != null)
                StopCoroutine(watingForMatching_coroutine);
        }
        else if (disconnectData.reason == soccer.disconnect.reason_enum.TOKEN_INVALID)
        {
            // A Facebook user who is still logged in logs out and logs in to Facebook again, so
            // the stored tokens are kept. Returning here skips the shared tail, so this path does
            // not set CurrentState to Offline.
            if(PlayerData.Instance.loginData.realm == create_session.realm_enum.FACEBOOK && SoccerFacebook.Instance.IsInitialized && SoccerFacebook.Instance.IsLoggedIn)
            {
                ForceStopStateChecks();
                SoccerFacebook.Instance.LogOut();
                UIRoot.Instance.ShowWaitConnectionPanel(true);
                LoginManager.Instance.LoginWithFacebook(LoginManager.ConnectionSituation.FacebookPrize);
                return;
            }

            // In every other case, the stored token for the realm and the realm key are deleted.
            // The preloader login then starts without the rejected token.
            if(PlayerData.Instance.loginData.realm == soccer.create_session.realm_enum.GUEST)
            {
                PlayerPrefs.DeleteKey(ServerConnection.tokenGuestID);
            }
            else
            {
                PlayerPrefs.DeleteKey(ServerConnection.tokenFBID);
                PlayerPrefs.DeleteKey(ServerConnection.alternateTokenID);
            }

            PlayerPrefs.DeleteKey(ServerConnection.realmID);
            LoginManager.Instance.PreloaderLogin("incorrect login");            
        }
        else if (disconnectData.reason == soccer.disconnect.reason_enum.BANNED)
        {
            // StopAllCoroutines stops every coroutine started on this component, including the
            // ping loop and the matching wait.
            StopAllCoroutines();
            UIRoot.Instance.RemoveAllPanels();
            isWaitingForReconnection = false;

            var localeTxt = LocalizationManager.Instance.GetLocaleString("banned_text_new_with_id");

            // The "$" placeholder takes the display name sent with the ban. If that is empty it
            // takes the local user name, and if both are empty the placeholder is removed.
            if(!string.IsNullOrEmpty(disconnectData.display_name))
            {
                localeTxt = localeTxt.Replace("$", disconnectData.display_name);
            }
            else if(!string.IsNullOrEmpty(PlayerData.Instance.userData.user_name))
            {
                localeTxt = localeTxt.Replace("$", PlayerData.Instance.userData.user_name);
            }
            else
            {
                localeTxt = localeTxt.Replace("$", string.Empty);
            }

            UIRoot.Instance.ShowFeedbackMessage(LocalizationManager.Instance.GetLocaleString("banned_title"), localeTxt , 1f, BannedCallback);
        }
        else if (disconnectData.reason == soccer.disconnect.reason_enum.NEW_SESSION)
        {
            // A newer session replaces this one. The connection is reported lost and every
            // coroutine on this component is stopped, but no page change is made.
            GameManager.Instance.OnConnectionLost(true);
            StopAllCoroutines();            
        }
        else
        {
            // Any other reason is handled as a network loss. A match in play is desynced,
            // coroutines are stopped, the SSL stream is closed and the login page opens with a
            // no-network error.
            if (CurrentState == ClientState.Playing)
            {
                soccer.req req = new soccer.req();
                req.type = soccer.req.type_enum.desync;
                SendRequest(req, GameManager.BotEnabled, true);
            }

            //stop post gameplay delayed corutine in case it's running      
            if (gameResultsDelayedCoroutine != null)
            {
                StopCoroutine(gameResultsDelayedCoroutine);
                gameResultsDelayedCoroutine = null;
            }
            
            if(Soccer.GameplayManager.Get() != null)
                Soccer.GameplayManager.Get().OnDisconnected();

            GameManager.Instance.OnConnectionLost(true);

            if(watingForMatching_coroutine != null)
                StopCoroutine(watingForMatching_coroutine);
            
            CloseSSLStream();

            UIRoot.Instance.ShowNetworkError(UINetworkError.NetworkErrorTypes.NO_NETWORK);
            UIManager.Instance.GoToPage("LoginPage");
            GameManager.Instance.OnChangingToPage("LoginPage", false);
        }

        multiplayerMatchActive = false;
        multiplayerMatchWillStart = false;
        CurrentState = ClientState.Offline;

        PlayerData.Instance.OnClientDisconnectReceived(disconnectData);

        //stop post gameplay delayed corutine in case it's running      
        if (gameResultsDelayedCoroutine != null)
        {
            // Repeated here so that the token-invalid branch, which does not stop it above, also
            // cancels the delayed results.
            StopCoroutine(gameResultsDelayedCoroutine);
            gameResultsDelayedCoroutine = null;
        }

        // Iterating backwards lets a listener remove itself from the list during OnConnectionLost
        // without another listener being skipped.
        for (int i = allConnectionStateListener.Count - 1; i >= 0; i--)
        {
            allConnectionStateListener[i].OnConnectionLost(isSameSessionID);
        }

        if(Soccer.GameplayManager.Get() != null)
            Soccer.GameplayManager.Get().OnDisconnected();

        UIRoot.Instance.waitConnectionPanelGo.GetComponent<UIWaitConnectionPanel>().OnClientDisconnectReceived(disconnectData.reason);
    }
    
    /// <summary>
    /// Passed with the relogin feedback message. It clears all panels and returns to the login
    /// page.
    /// </summary>
    private void ReLoginCallback()
    {
        UIRoot.Instance.RemoveAllPanels();
        UIManager.Instance.GoToPage("LoginPage");
        GameManager.Instance.OnChangingToPage("LoginPage", false);
        return;
    }
    
    /// <summary>
    /// Passed with the ban message. Only the wait connection panel is removed here, because all
    /// other panels were already removed when the ban was shown.
    /// </summary>
    private void BannedCallback()
    {
        UIRoot.Instance.RemoveWaitConnectionPanel();
        UIManager.Instance.GoToPage("LoginPage");
        GameManager.Instance.OnChangingToPage("LoginPage", false);
        return;
    }

    public void EnterGameQueueResultReceived(enter_game_queue_result result, string rttLevel)
    {          
        // Targets are freed and the matching wait is stopped whatever the result.
        Manager<Soccer.Targets.TargetsManager>.Get().freeAllTarget(true);
        
        if(watingForMatching_coroutine != null)
            StopCoroutine(watingForMatching_coroutine);

        // The exit coroutine runs on GameManager, so this component's StopAllCoroutines does not
        // cancel it. Its message is "ERROR: " followed by the result name.
        if (result.result != enter_game_queue_result.result_enum.OK)
            GameManager.Instance.StartCoroutine(OnExitGameQueue("ERROR: " + result.result));
    }

    private void OnServerPropsReceived(string serverProps)
    {
        // Reset first, so that an empty string, a result that is not an object, a missing key or a
        // non-bool value all leave the token flow off. For example, {"unity_ads_new_flow": true}
        // turns it on.
        UnityAdsNewFlowEnabled = false;
        if (string.IsNullOrEmpty(serverProps))
            return;

        var props = Json.Deserialize(serverProps) as Dictionary<string, object>;
        object value;
        if (props != null && props.TryGetValue("unity_ads_new_flow", out value) && value is bool)
        {
            UnityAdsNewFlowEnabled = (bool)value;
        }
    }

    #region Guest upgrade

    public void SendUpgradeGuestRequest(string facebookToken)
    {
        // Kept so that the upgrade is sent again if a session state arrives before its result.
        retryFbToken = facebookToken;
        // Clearing retryUpgrade means the next session state resends only while isUpdatingGuest is
        // still set, that is while this request has no result.
        isUpdatingGuest = true;
        retryUpgrade = false;

        upgrade_guest upgradeGuest = new upgrade_guest();
        upgradeGuest.facebook_token = facebookToken;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.upgrade_guest_request;
        request.upgrade_guest_request_data = upgradeGuest;
        SendRequest(request, false, true);
    }

    private void UpgradeGuestResultReceived(upgrade_guest_result result)
    {
        // Both flags are cleared on every result, so a later session state does not resend the
        // upgrade.
        isUpdatingGuest = false;
        isUpgradingToFB = false;

        if (result.result == upgrade_guest_result.result_enum.SUCCESS)
        {
            // The guest account is now the Facebook account, and logs in as one from now on.
            PlayerData.Instance.loginData.realm = create_session.realm_enum.player;
            // The new realm and token are written to loginData and to PlayerPrefs, and saved at
            // once so that the next launch uses them. tokenHasChanged is set for the upgrade info
            // check in SessionStateReceived.
            PlayerData.Instance.loginData.authentication_token = retryFbToken;
            PlayerPrefs.SetString(realmID, create_session.realm_enum.player.ToString());
            PlayerPrefs.SetString(tokenFBID, retryFbToken);
            PlayerPrefs.Save();
            tokenHasChanged = true;
        }
        else
        {
            // On failure, the stored realm and token stay unchanged and the wait panel shows the
            // Facebook login error.
            UIRoot.Instance.waitConnectionPanelGo.GetComponent<UIWaitConnectionPanel>().OnFacebookLoginError();
        }
    }

    #endregion Guest upgrade

    #region User info

    /// <summary>
    /// Failed or empty results are dropped. A result for the current user updates PlayerData, and
    /// one for any other user goes to OtherUserDataStorage.
    /// </summary>
    public void UserInfoReceived(user_info_result result)
    {
        if (result.result != user_info_result.result_enum.success || result.user_data == null)
            return;

        if (result.user_data.user_id == PlayerData.Instance.userData.id)
        {
            PlayerData.Instance.OnUserInfoReceived(result.user_data);
        }
        else
        {
            Manager<OtherUserDataStorage>.Get().OnUserDataReceived(result.user_data);
        }
    }

    private void UserInfoUpdateReceived(user_info_update update)
    {
        // Held until the reward being shown has been credited by the client.
        GameManager.DelayUserInfoUpdate(update);
        // With no popup in front, the queued update is checked at once. Otherwise it stays queued
        // until a later check.
        if (uiMng.FrontPopup == null)
        {
            GameManager.CheckUserInfoUpdateDataDelayed();
        }
    }

    private void FreeCoinsReceived(collect_free_coins_result result)
    {
        // The shop item credits the current bonus before the next one replaces it.
        UIShopFreeCoins freeCoinsItem = FindObjectOfType<UIShopFreeCoins>();
        // The shop item is told only when one exists in the scene and the result carries a
        // credited amount. The analytics event is tagged with the name of the item's parent popup.
        if (freeCoinsItem != null && result.result != null)
        {
            freeCoinsItem.OnFreeCoinsReceived();
            SoccerAnalyticsEvents.Instance.OnFreeCoinsCollectResponseReceived(result.result.delta_amount,
                freeCoinsItem.GetComponentInParent<UIPopup>().name);
        }

        // The next bonus and its receive time are stored even when no shop item was found.
        freeCoinsBonusData = result.next_bonus;
        freeCoinsBonusDataReceiveTime = PluginsUtils.GetNativeRealtimeSinceStartup();
    }

    // The server's answer to a watched video, or to a token it refused: the progressive row as it
    // stands now, and the reward for the free cash popup or, under it, the shop's free reward.
    private void VideoAdsResponseReceived(video_ads_response response)
    {
        // The callback flag is set and the waiting panel removed for every placement, before the
        // placement check below.
        SoccerVideoAds.Instance.serverCallbackReceived = true;
        UIRoot.Instance.RemoveWaitingPanel();

        bool success = response.result == video_ads_response.video_result_id.OK;
        SoccerAnalyticsEvents.Instance.OnVideoAdsWatched(SoccerVideoAds.progressiveRewardPlacement, success ? "rewarded" : "refused");

        // The analytics event is sent for every response. Only progressive reward responses go
        // further.
        if (response.placement != video_ads_response.placement_id.PROGRESSIVE_REWARD)
            return;

        if (response.video_ads_data != null)
            SoccerVideoAds.Instance.GetVideoAdsConfig().progressivePrizeConfig.OnDataReceived(response.video_ads_data.video_progressive_reward_data);

        // The free cash popup takes priority. The shop's daily offers section is told only when
        // the popup is inactive and the shop page is active in the hierarchy, and only the first
        // such section found gets the result.
        if (UIRoot.Instance.freeCashGo.activeSelf)
        {
            UIFreeCashPopup freeCashPopup = UIRoot.Instance.freeCashGo.GetComponent<UIFreeCashPopup>();
            if (success)
                freeCashPopup.OnProgressiveRewardReceived();
            else
                freeCashPopup.ProgressiveRewardFail();
        }
        else if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            foreach (UIScrollableArea area in UIRoot.Instance.ShopScrollerPage.shopScroller.GetScrollableAreas())
            {
                UIShopDailyOffersSection section = area as UIShopDailyOffersSection;
                if (section != null)
                {
                    section.OnFreeRewardResponse(success);
                    break;
                }
            }
        }
    }

    // The progressive row after a reset: asked for once, until its wait runs out again.
    private void VideoAdsResetProgressiveReceived(video_ads_reset_progressive_response response)
    {
        // The reset flag is cleared on every response. The progressive row is updated only when
        // data came with it.
        SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = false;
        if (response.video_ads_data != null)
            SoccerVideoAds.Instance.GetVideoAdsConfig().progressivePrizeConfig.OnDataReceived(response.video_ads_data.video_progressive_reward_data);
    }

    #endregion User info

    #region Pending matches

    // A match in play is recorded, with its career stage, until its end is sent, so one cut short
    // by a lost session is reported at the next session state.
    private const int NO_PENDING_MATCH = -2;

    /// <summary>
    /// PendingMatch.Bot gives "pending_match_bot" and PendingMatch.Minigame gives
    /// "pending_match_minigame".
    /// </summary>
    private static string PendingMatchKey(PendingMatch match)
    {
        return "pending_match_" + match.ToString().ToLower();
    }

    public void RemovePendingMatch(PendingMatch match)
    {
        // PlayerPrefs.Save writes at once, so the removal is kept even if the app is closed right
        // after.
        PlayerPrefs.DeleteKey(PendingMatchKey(match));
        PlayerPrefs.Save();
    }

    public void CheckForPendingMatch(PendingMatch match)
    {
        // The stored value is the career stage of the match. A missing key returns the
        // NO_PENDING_MATCH default, and then nothing is reported.
        int careerStage = PlayerPrefs.GetInt(PendingMatchKey(match), NO_PENDING_MATCH);
        if (careerStage == NO_PENDING_MATCH)
            return;

        // Removing the record before reporting means each one is reported at most once, even if
        // the report never reaches the server.
        RemovePendingMatch(match);

        // A bot match is reported with its stored career stage. A minigame record sends a minigame
        // update request, and its stored value is not used.
        if (match == PendingMatch.Bot)
        {
            // The match counts as lost and quit.
            SendBotMatchEnded(0, 0, 0, 0, 0, true, -1, careerStage);
        }
        else
        {
            SendMinigameUpdateRequest();
        }
    }

    #endregion Pending matches
}
