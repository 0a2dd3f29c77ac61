/*
 * Handles the match side of the server link: the start of a match, each turn's end and start, the
 * opponent's shots and their outcomes, extra time, the end of the game, rematches, purchase
 * results and bot matches. Server messages come in through the Received methods. These set shared
 * flags such as multiplayerMatchActive, TurnEnded, matchEnded and opponentConnectionState, and
 * start coroutines that wait out a delay before they update the gameplay managers and the UI.
 * Outgoing messages are built as req objects and passed to SendRequest. A match moves from
 * GameStartingReceived to GameStartedReceived, then through turn ends and turn starts, and
 * finishes with a MATCH_ENDED outcome and GameEndedReceived. GameResults then waits for the
 * waitingForResults flag that the outcome sets.
 */
using soccer;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Soccer;
using Soccer.Wall;

public partial class ServerConnection : MonoBehaviour
{
    #region Match state

    /// <summary>
    /// Set once the local player's end of turn has been sent, so SendEndTurn ignores repeated
    /// calls. StartTurnReceivedDelayed clears it when the next turn begins. AITurnEnded plays the
    /// same role for the bot in TargetRace.
    /// </summary>
    public bool TurnEnded = false;
    public bool AITurnEnded = false;
    public bool isTimeOut = false;

    // Guest display names are this prefix, "_" and a number.
    public string guestPrefix = "guest";

    // Seconds a turn lasts when no turn data says otherwise.
    private const float default_timeout = 15f;

    private LevelManager levelManager;
    /// <summary>
    /// Waiting while the opponent has minimized the game. StartTurnReceivedDelayed loops on this
    /// value before and after its delay, so turns pause until it returns to Connected.
    /// </summary>
    private OpponentConnectionState opponentConnectionState = OpponentConnectionState.Connected;
    /// <summary>
    /// Handle kept so StopStartTurnReceivedDelayedCoroutine can cancel a pending turn start. The
    /// coroutine sets it back to null when it finishes.
    /// </summary>
    private Coroutine StartTurnReceivedDelayedCoroutine;
    /// <summary>
    /// Handle of the running BotBlockedCheck. StopBotBlockedCheck stops it, so only one check is
    /// pending at a time.
    /// </summary>
    private Coroutine botBlockedCheck_coroutine;

    /// <summary>
    /// True from the end of the delay after game_started until GameEndedReceived. While it is
    /// false, turn starts that carry data are dropped and CheckTurnTimer does nothing.
    /// </summary>
    private bool multiplayerMatchActive = false;
    /// <summary>
    /// True between game_starting and the start of the match. BotBlockedCheck does not leave the
    /// queue while it is set.
    /// </summary>
    private bool multiplayerMatchWillStart = false;
    /// <summary>
    /// Set by a MATCH_ENDED outcome. Scored outcomes that arrive later no longer update the round
    /// trip time or end turns. game_started resets it.
    /// </summary>
    private bool matchEnded = false;
    private bool rematchNegotiationRequested = false;
    private bool rematchNegotiationReceived = false;
    private bool ignoreNextExtraTimeMessage = false;
    private bool extraTimeWindow = false;
    private bool isInExtraTime = false;
    private bool OpponentDisconnect = false;
    private bool opponentMinimized = false;
    /// <summary>
    /// Set when a turn keeps its roles, so that turn's transition skips the fade to black and back.
    /// It is cleared at the end of that transition.
    /// </summary>
    private bool SkipFade = false;
    private bool firstTimeWalls = true;
    private bool shotsTimeoutArrivedPlayer = false;
    private bool shotsTimeoutArrivedOpponent = false;

    /// <summary>
    /// Counts turn starts. StartTurnReceivedDelayed passes the parity of this count to SwitchRoles
    /// or KeepRoles.
    /// </summary>
    private int currentTurn = 0;
    // Milliseconds.
    private int matchDuration = 0;
    /// <summary>
    /// Lower bound in seconds for every synced wait. SendEndTurn sets it from the reason the turn
    /// ended, and game_started resets it to 0.5.
    /// </summary>
    private float minWaitTime = 0.5f;
    /// <summary>
    /// Length of the current turn in seconds. 0 means the turn has no time limit.
    /// </summary>
    private float turnTime = 0f;
    /// <summary>
    /// Delay before the turn starts. CheckTurnTimer adds it to turnTime before it declares a
    /// timeout.
    /// </summary>
    private float waitTimeForTurn = 0f;
    /// <summary>
    /// -1 means the turn timer is not running.
    /// </summary>
    private float turnStartTime = -1f;
    /// <summary>
    /// DateTime.Now ticks when the last end turn went out.
    /// </summary>
    private long endTurnTime = 0;

    // Round-trip times in milliseconds; the smoothed opponent value moves lerpRTTFactor of the way
    // toward each new sample.
    private float lastRTT_Raw = 0f;
    private float lastOpponentRTT_Raw = 0f;
    /// <summary>
    /// For example, a smoothed value of 100 and a new sample of 200 give 150 with the factor of
    /// 0.5.
    /// </summary>
    private float lastOpponentRTT_LERP = 0f;
    private float lerpRTTFactor = 0.5f;

    // An opponent shot that arrived during the defender's countdown, replayed when it ends.
    private shot_taken pooledShot = null;
    private float pooledShotRtt = 0f;
    private float secondPassedDelayed = -1f;

    private UIMatchMakingPage uiMatchMakingPage
    {
        // The page is looked up and GetComponent is called on every access, so nothing is cached
        // between calls.
        get { return uiMng.GetPage("MatchMakingPage").GetComponent<UIMatchMakingPage>(); }
    }

    #endregion Match state

    /// <summary>
    /// Prepares a match the server has paired. It stores the seed, weather and player ids, then
    /// records the opponent and shows that opponent on the matchmaking page. The page is reopened
    /// as a rematch when a rematch was negotiated.
    /// </summary>
    public void GameStartingReceived(game_starting data, bool fakeServer = false)
    {
        multiplayerMatchWillStart = true;
        pooledShot = null;
        opponentConnectionState = OpponentConnectionState.Connected;

        Manager<GameplayManager>.Get().GetStateData().positioningType = (Soccer.Player.PlayerShots.PositioningType)data.position_pattern;

        Manager<GameplayManager>.Get().nextGameWeather = data.game_metadata.weather_condition;
        // int.Parse throws a FormatException if the version string is not an integer.
        Manager<GameplayManager>.Get().opponentAppVersion = int.Parse(data.opponent_client_version);

        // Feints are prepared only when the list has entries. The list itself is assumed to be
        // non-null.
        if (data.tricks_list.Count > 0)
        {
            UIRoot.Instance.IngamePage.PrepareFeints(data.tricks_list);
        }
        
        GameplayManager.StateData gameplayManagerStateData = Manager<GameplayManager>.Get().GetStateData();

        gameplayManagerStateData.randomSeed = data.random_seed;
        // The shared random generator is rebuilt from the server's seed, so its sequence depends
        // only on that seed.
        gameplayManagerStateData.universalRandom = new System.Random(data.random_seed);

        gameplayManagerStateData.playerShots.playerId = data.user_id;
        // The two player ids are 0 and 1. A user_id of 0 gives the other side 1, and 1 gives 0.
        gameplayManagerStateData.otherPlayerShots.playerId = (data.user_id + 1) % 2;

        if (UIMatchMakingPage.justExitFromMatchMaking)
        {
            // No reinit the matchmaking because if send a cancel_matching then the balance begin correct
            // and cannot quit the matchmaking :S
            return;
        }

        PlayWithFriendsManager.Instance.CheckIfMatchedForChallenge(data.opponent_id);
        PlayWithFriendsManager.Instance.OnMatchAcceptedOrDeclined();
       
        //Promotions
        SoccerPromotions soccerPromotionsInstance = SoccerPromotions.Instance;
        if (soccerPromotionsInstance != null) 
        {
            soccerPromotionsInstance.TriggerPromotionEvent("MATCH_STARTING");
        }
        
        // Everything above runs even if the player has just left matchmaking. Turn and UI state is
        // reset only for a match the player is still waiting for.
        currentTurn = 0;
        CurrentState = ClientState.Playing;
        isTimeOut = false;
        firstTimeWalls = true;

        string finalName = data.opponent_display_name;
        // Names that begin with guestPrefix are kept unchanged. Other names are replaced by the
        // helper's result, which is applied to the original name with the configured character
        // limit.
        if (!data.opponent_display_name.StartsWith(guestPrefix))
        {
            string usernameMaxCharLimit = ConfigurationManager.Instance.GetUsernameLimitCharacters();
            data.opponent_display_name = GameUtils.GetSubstringBeforeLastOcurrenceOf(finalName, usernameMaxCharLimit);
        }

        // With fakeServer set, the stored opponent is not replaced, so the values read into
        // TurnManager below come from whatever opponent the storage already holds.
        if (!fakeServer)
        {
            // Both branches set the opponent and update level perception in the same way. They
            // differ only in whether m_user_info_data supplies a second id, display name and
            // level. Without it, the level comes from opponent_level.
            if (data.m_user_info_data == null)
            { 
                Manager<OtherUserDataStorage>.Get().SetRealOpponent(data.opponent_id, null, data.opponent_display_name, null, data.opponent_level);

                // Level perception records the match only for opponents without a fake avatar.
                // Otherwise it removes that opponent's id.
                if(!Manager<OtherUserDataStorage>.Get().CurrentOpponentHasFakeAvatar())
                {
                    Manager<LevelPerceptionManager>.Get().OnMatchWithPlayer(Manager<OtherUserDataStorage>.Get().GetRealOpponentId(), Manager<OtherUserDataStorage>.Get().GetOpponentLevel(), PlayerData.Instance.userData.level);
                }
                else
                {
                    Manager<LevelPerceptionManager>.Get().RemovePlayer(Manager<OtherUserDataStorage>.Get().GetRealOpponentId());
                }
            }
            else
            {
                Manager<OtherUserDataStorage>.Get().SetRealOpponent(data.opponent_id, data.m_user_info_data.user_id, data.opponent_display_name, data.m_user_info_data.display_name, data.m_user_info_data.level);
                
                if (!Manager<OtherUserDataStorage>.Get().CurrentOpponentHasFakeAvatar())
                {
                    Manager<LevelPerceptionManager>.Get().OnMatchWithPlayer(Manager<OtherUserDataStorage>.Get().GetRealOpponentId(), Manager<OtherUserDataStorage>.Get().GetOpponentLevel(), PlayerData.Instance.userData.level);
                }
                else
                {
                    Manager<LevelPerceptionManager>.Get().RemovePlayer(Manager<OtherUserDataStorage>.Get().GetRealOpponentId());
                }
            }
        }

        // These values are read back from the storage after SetRealOpponent, so they match the
        // opponent set just above.
        TurnManager.Instance.OpponentName = Manager<OtherUserDataStorage>.Get().GetOpponentDisplayName();
        TurnManager.Instance.RealOpponentId = Manager<OtherUserDataStorage>.Get().GetRealOpponentId();
        TurnManager.Instance.OpponentLevel = Manager<OtherUserDataStorage>.Get().GetOpponentLevel();
        TurnManager.Instance.VisibleOpponentLevel = Manager<LevelPerceptionManager>.Get().GetVisiblePlayerLevel(TurnManager.Instance.RealOpponentId, TurnManager.Instance.OpponentLevel);

        TurnManager.Instance.SetOpponentClientVersion(data.opponent_client_version);

        // In milliseconds. GameStartedReceivedDelayed adds the countdown to it when it hands the
        // duration to TurnManager.
        matchDuration = data.match_duration;

        shotsTimeoutArrivedPlayer = false;
        shotsTimeoutArrivedOpponent = false;

        if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
        {
            // tick diminishing multiplayer per second
            Soccer.Soccer.comboDiminishingMultiplyer = (float)data.game_metadata.fireball_decrease_multiplier;
        }

        // In a rematch, both negotiation flags are cleared and the matchmaking page is opened
        // again in rematch mode, even if it is already active.
        if (rematchNegotiationRequested || rematchNegotiationReceived)
        {
            rematchNegotiationRequested = rematchNegotiationReceived = false;
            CurrentState = ClientState.Playing;
            UIMatchMakingPage.isRematching = true;
            UIMatchMakingPage.matchedOpponent = false;
            uiMng.GoToPage("MatchMakingPage");
            GameManager.Instance.OnChangingToPage("MatchMakingPage", false);
            LevelManager.Instance.ResetPositions();

            Manager<PlayerCustomizationDataHolder>.Get().ReadOpponentDataFromServer(data.opponent_selected_slots, data.opponent_customization, data.opponent_back_writing);
            uiMatchMakingPage.OnOpponentChoosen(data);
        }
        else
        {
            // In a normal match, the page is changed and positions are reset only when the
            // matchmaking page is not already showing.
            if (uiMng.ActivePageName != "MatchMakingPage")
            {
                uiMng.GoToPage("MatchMakingPage");
                GameManager.Instance.OnChangingToPage("MatchMakingPage", false);
                LevelManager.Instance.ResetPositions();
            }

            Manager<PlayerCustomizationDataHolder>.Get().ReadOpponentDataFromServer(data.opponent_selected_slots, data.opponent_customization, data.opponent_back_writing);
            uiMatchMakingPage.OnOpponentChoosen(data);
        }

        // Call if the player is eligible for leaderboard winnings
        uiMatchMakingPage.IsEligibleForLeaderboardWinnings(data.game_metadata.eligible_for_leaderboard_winnings);
    }


    /// <summary>
    /// Starts a paired match. It resets the bonuses, syncs the clock, takes the opponent's round
    /// trip time and computes a wait from it. It then starts the game timer and schedules
    /// GameStartedReceivedDelayed after that wait, and sends the promotion events for the tier.
    /// </summary>
    public void GameStartedReceived(game_started data)
    {
        matchEnded = false;
        ignoreNextExtraTimeMessage = false;

        Manager<GameplayManager>.Get().GetStateData().ballBonus.ResetParams();
        Manager<GameplayManager>.Get().GetStateData().otherBallBonus.ResetParams();

        // The clock is synced only from a positive server timestamp.
        if (data.server_timestamp > 0)
        {
            PlayerData.Instance.SyncClientAndServerTime(data.server_timestamp);
        }

        Manager<Soccer.Targets.TargetsManager>.Get().currentTargetWindowTime = (float)data.target_window;

        // We need to init the lastOpponentRTT_Raw because this value will never reach this function
        lastOpponentRTT_Raw = (float)data.opponent_rtt;
        lastOpponentRTT_LERP = (float)data.opponent_rtt;

        minWaitTime = 0.5f;
        // The base wait is 1 second, adjusted by half the round trip difference and raised to at
        // least 0.5 seconds.
        float waitTime = ComputeSyncWaitTime(1);

        UIRoot.Instance.IngamePage.SecondsToWait = waitTime;
        Manager<GameplayManager>.Get().GetStateData().StartGameTimer(PlayerData.Instance.currentServerUnixTimestamp, waitTime);   
        
        // The server sends the turn timeout in milliseconds, so 15000 becomes 15 seconds.
        turnTime = data.turn_timeout / 1000f;

        if (levelManager == null)
        {
            levelManager = LevelManager.Instance;
        }
        
        // The match becomes active only after the same wait the game timer was given.
        StartCoroutine(GameStartedReceivedDelayed(data, waitTime));

        SoccerPromotions soccerPromotionsInstance = SoccerPromotions.Instance;
        if (soccerPromotionsInstance != null) 
        {
            soccerPromotionsInstance.TriggerPromotionEvent("MATCH_STARTED");

            // The tier comes from tiersData indexed by CurrentTierId. The $ in each event name is
            // replaced by the tier id, so tier 3 gives "MATCH_STARTED_3".
            TierData tierData = ConfigurationManager.Instance.tiersData[GameManager.Instance.CurrentTierId];
            string tierSpecificEvent = "MATCH_STARTED_$";
            tierSpecificEvent = tierSpecificEvent.Replace("$", tierData.id.ToString());

            soccerPromotionsInstance.TriggerPromotionEvent(tierSpecificEvent);
            // Penaltykick tiers add the AD_ events and TargetRace tiers add the SH_ events. Other
            // gameplay types send only the two generic events.
            if (tierData.gameplayType == GameManager.GameplayTypes.Penaltykick) 
            {
                soccerPromotionsInstance.TriggerPromotionEvent("AD_MATCH_STARTED");
                tierSpecificEvent = "AD_MATCH_STARTED_$";
                tierSpecificEvent = tierSpecificEvent.Replace("$", tierData.id.ToString());
                soccerPromotionsInstance.TriggerPromotionEvent(tierSpecificEvent);
            }
            else if (tierData.gameplayType == GameManager.GameplayTypes.TargetRace) 
            {
                soccerPromotionsInstance.TriggerPromotionEvent("SH_MATCH_STARTED");
                tierSpecificEvent = "SH_MATCH_STARTED_$";
                tierSpecificEvent = tierSpecificEvent.Replace("$", tierData.id.ToString());
                soccerPromotionsInstance.TriggerPromotionEvent(tierSpecificEvent);
            }
        }
    }

    /// <summary>
    /// Polls the server clock every 0.1 seconds. It shows the extra time countdown at startTime,
    /// then 3000 milliseconds later hides the notice and starts extra time. The caller passes the
    /// extra time start minus 3000, so the second phase ends at the real start.
    /// </summary>
    IEnumerator GameExtraTimeStartDelayed(double startTime)
    {
        while (PlayerData.Instance.currentServerUnixTimestamp < startTime)
        {
            yield return new WaitForSeconds(0.1f);
        }

        // Start Time Countdown: Change colors
        UIRoot.Instance.IngamePage.ShowTimeCountdownForExtraTime(startTime);
        
        while (PlayerData.Instance.currentServerUnixTimestamp < (startTime + 3000))
        {
            yield return new WaitForSeconds(0.1f);
        }

        // Start Extra Time
        UIRoot.Instance.IngamePage.HideExtraTimeNotice();
        TriggerInnerExtraTime(startTime);
    }


    /// <summary>
    /// Runs after the synced wait. It shows the countdown, marks the match active, starts the
    /// gameplay with the starting side, starts the turn timer and sets up the first walls.
    /// </summary>
    IEnumerator GameStartedReceivedDelayed(game_started data, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        UIRoot.Instance.IngamePage.ShowTimeCountdown();

        // The local player starts when the starting player id is not the opponent's server id.
        bool isStartingPlayer = data.starting_player_id != Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer();
        if (watingForMatching_coroutine != null)
        {
            StopCoroutine(watingForMatching_coroutine);
        }
        multiplayerMatchActive = true;
        multiplayerMatchWillStart = false;
        uiMng.PopPopup();

        TurnEnded = false;
        AITurnEnded = false;

        // The match duration is extended by the server's countdown.
        TurnManager.Instance.MatchDuration = matchDuration + data.countdown;
        GameManager.Instance.StartMultiplayerGameplayConfirm(GameManager.Instance.CurrentGameplay, isStartingPlayer);

        if (SoccerVideoAds.Instance != null) 
        {
            SoccerVideoAds.Instance.OnNewGameStarted();
        }

        StartTurnTimer();

        FakeServer.Instance.ActivateBot(false);

        // First-turn walls apply only to Penaltykick, and they are built only when the bot is off.
        if (data.walls != null && GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick) 
        {
            WallData wallData = new WallData();
            wallData.spawnTime = data.walls.spawn_time;
            wallData.position = (WallManager.WallPosition)data.walls.position;
            wallData.configuration = data.walls.configuration;
            wallData.speed = (float)data.walls.speed;
            wallData.displacement = (float)data.walls.displacement;

            if (!GameManager.BotEnabled)
            {
                SetupWalls(wallData);
            }
        }
    }

    /// <summary>
    /// Closes a match. It stores the timed bag result, clears the minimize notice and aborts any
    /// matching in progress. Then, only while the in-game page is showing, it resets turn state and
    /// either shows the opponent-left notice or starts the results.
    /// </summary>
    public void GameEndedReceived(game_ended data)
    {
        opponentConnectionState = OpponentConnectionState.Connected;

        // HaveWonTimedBag becomes true only when AddBagInSlot accepts the new bag's id.
        if (TimedBagManager.AreTimedBagsEnabled && data.timed_bag_info != null)
        {
            Manager<TimedBagManager>.Get().WhouldWonTimedBag = data.timed_bag_info.would_have_won_timed_bag;
            Manager<TimedBagManager>.Get().HaveWonTimedBag = false;
            Manager<TimedBagManager>.Get().lastBagWon = null;
            if (data.timed_bag_info.new_user_timed_bag != null)
            {
                if (Manager<TimedBagManager>.Get().AddBagInSlot((int)data.timed_bag_info.new_user_timed_bag.id))
                {
                    Manager<TimedBagManager>.Get().HaveWonTimedBag = true;
                }
            }
        }

        if (GameManager.isInCareerMode)
        {
            CareerManager.Instance.WaitingUpdateStatus = true;
        }

        RemoveMinimizePanel();

        if (uiMng.ActivePageName == "MatchMakingPage")
        {
            uiMng.ActivePage.SendMessage("AbortMatching");
        }

        //Don't process the gameended message if isn't not ingame
        //Maybe GameEnd message arrives delayed and the player is in another page.
        //In consequence, the app crashes because the gamemanager gets destroyed
        //during ingame. Don't show anything in that case because the decision
        //was made by the player to leave the game in a critic timing point.
        if (uiMng.ActivePageName != "IngamePage") {
            return;
        }

        multiplayerMatchActive = false;
        multiplayerMatchWillStart = false;

        TurnManager.Instance.ResetTurn();
        isTimeOut = false;

        // Closing the front popup also sets the time scale back to 1.
        if (uiMng.FrontPopup != null)
        {
			uiMng.PopPopup();
            Time.timeScale = 1;
        }

        TurnEnded = false;
        AITurnEnded = false;

        // A USER_ABORT while ToTheBitterEndOngoing is set does not take this branch. It falls
        // through to the results below, as any GAME_ENDED does.
        if (data.type == game_ended.type_enum.USER_ABORT && !Manager<GameplayManager>.Get().ToTheBitterEndOngoing)
        {
            UIRoot.Instance.RemoveWaitingPanel();
            UIRoot.Instance.RemoveWaitingMiniPanel();

            UIRoot.AvoidChallenges = true;

            UIRoot.Instance.ShowFeedbackMessage(LocalizationManager.Instance.GetLocaleString("gameend_opponent_left_title"),
                 LocalizationManager.Instance.GetLocaleString("gameend_opponent_left_descr"), 0.58f, AbortSession);

            OpponentDisconnect = true;
        }
        else if (data.type == game_ended.type_enum.GAME_ENDED || Manager<GameplayManager>.Get().ToTheBitterEndOngoing)
        {
            GameResults();
        }
        
        // The opponent-left path quits the game here, after the notice has been queued with
        // AbortSession as its callback.
        if (OpponentDisconnect)
        {
            Manager<GameplayManager>.Get().QuitGame(false);
        }

        // Reported only when the in-game page was showing, because the earlier return skips it.
        SoccerAnalyticsEvents.Instance.OnMatchEnded(data.type);
    }

    /// <summary>
    /// Passes the opponent's shot to gameplay and copies its fireball and luckyball state onto the
    /// opponent's ball bonus.
    /// </summary>
    private void OpponentShot(shot_taken data, float rttOpp)
    {
        Manager<GameplayManager>.Get().OnOpponentShot(data);

        Manager<GameplayManager>.Get().GetStateData().otherBallBonus.SetThunderBonus(data.fireball_active, false);
        Manager<GameplayManager>.Get().GetStateData().otherBallBonus.SetGoldBonus(data.luckyball_active);
    }

    public void OpponentPlunge(goalkeeper_outcome data)
    {
        // The gameplay coroutine runs on this component, so its lifetime follows this
        // MonoBehaviour.
        StartCoroutine(Manager<GameplayManager>.Get().OnOpponentPlunge(data));
    }

    public void LuckyBallEventReceived(bool isForPlayer)
    {
        if (isForPlayer)
        {
           Manager<GameplayManager>.Get().GetStateData().ballBonus.ActivateFutureGoldBonus();
        } 
        else 
        {
           Manager<GameplayManager>.Get().GetStateData().otherBallBonus.ActivateFutureGoldBonus();
        }
    }

    /// <summary>
    /// Applies one shot outcome. A scored or possession outcome updates the opponent's round trip
    /// time and ends the opponent's turn. MATCH_ENDED records the scores and the winner, then lets
    /// the results show. EXTRA_TIME disables input and schedules the extra time countdown.
    /// </summary>
    public void OpponentShotOutcome(shot_outcome outcome, float rttOpp = 0f) 
    {
        if (outcome.type == shot_outcome.type_enum.SCORED_POSSESS && !matchEnded)
        {
            lastOpponentRTT_Raw = rttOpp;
            // The raw round trip time is replaced, while the smoothed one moves halfway toward the
            // new sample.
            lastOpponentRTT_LERP = Mathf.Lerp(lastOpponentRTT_LERP, rttOpp, lerpRTTFactor);

            Manager<GameplayManager>.Get().GetStateData().otherBallBonus.SetThunderProgress((int)outcome.fireball_percentage);

            // A scoring_player_id of "1" counts as a score and ends the turn with Score. Any other
            // id ends it with Out. TargetRace matches end no turn here.
            if (outcome.scoring_player_id == "1") 
            {
                Manager<GameplayManager>.Get().OnOpponentShotOutcome(outcome);

                if (GameManager.Instance.CurrentGameplay != GameManager.GameplayTypes.TargetRace)
                {
                    Instance.SendEndTurn(GameManager.EndTurnReason.Score, GameManager.PlayerRole.Opponent);
                }
            }
            else
            {
                if (GameManager.Instance.CurrentGameplay != GameManager.GameplayTypes.TargetRace)
                {
                    Instance.SendEndTurn(GameManager.EndTurnReason.Out, GameManager.PlayerRole.Opponent);
                }
            }
        }
        else if (outcome.type == shot_outcome.type_enum.MATCH_ENDED) 
        {
            // Outcomes that arrive after the player has left both the in-game and matchmaking
            // pages are dropped.
            if (uiMng.ActivePageName != "IngamePage" && uiMng.ActivePageName != "MatchMakingPage")
            {
                return;
            }

            matchEnded = true;

            // Reset Touch Speed on game end
            Manager<GameplayManager>.Get().ToggleTouchSpeed(false, false);
            Manager<GameplayManager>.Get().ToggleTouchSpeed(false, true);
            
            // Bot matches skip these score updates. GameResultsDelayed later takes their scores
            // from the in-game page.
            if (!GameManager.BotEnabled)
            {
                Manager<GameplayManager>.Get().OnOpponentShotOutcome(outcome);

                CurrentEndGameStatus.SetScores(outcome.final_player_points, outcome.final_opponent_points);

                UIRoot.Instance.IngamePage.PlayerHits = outcome.final_player_points;
                UIRoot.Instance.IngamePage.OpponentHits = outcome.final_opponent_points;

                if (UIRoot.Instance.IngamePage.gameObject.activeInHierarchy)
                {
                    UIRoot.Instance.IngamePage.UpdateTexts();    
                }
            }

            if (outcome.winner_id == PlayerData.Instance.userData.id)
            {
                CurrentEndGameStatus.SetMatchWon();

                // In career mode, stars come from the player's points, except in PenaltyKicks,
                // where the opponent's points are checked instead.
                if (GameManager.isInCareerMode)
                {
                    int stars = 0;
                    int points = outcome.final_player_points;
                    if (Manager<GameplayManager>.Get().GetStateData().gameType == GameplayManager.GameType.PenaltyKicks)
                    {
                        points = outcome.final_opponent_points;
                    }
                    stars = Manager<GameplayManager>.Get().checkStars(points);
                    GameManager.Instance.CurrentCareerStageData.starsWon = stars;
                }
            }
            else if (outcome.winner_id == "draw")
            {
                CurrentEndGameStatus.SetMatchDraw();
            }
            else 
            {
                CurrentEndGameStatus.SetMatchLost();
            }
            // This releases GameResultsDelayed, which polls this flag.
            waitingForResults = true;
        }
        else if (outcome.type == shot_outcome.type_enum.EXTRA_TIME)
        {
            extraTimeWindow = true;
            isInExtraTime = true;

            if (outcome.extra_time_start > 0)
            {
                GameplayManager.StateData stateData = Manager<GameplayManager>.Get().GetStateData();
                stateData.playerInputs.DisableInputs();

                ignoreNextExtraTimeMessage = true;
                UIRoot.Instance.IngamePage.ShowExtraTimeNotice();

                // The server times are in milliseconds, so a start 5000 milliseconds ahead gives 5
                // seconds.
                float seconds = (float)(outcome.extra_time_start - PlayerData.Instance.currentServerUnixTimestamp);
                seconds /= 1000.0f;

                // With 5 seconds left, the coroutine waits until 2 seconds from now to show the
                // countdown and starts extra time at the announced start. With 2 seconds left, the
                // countdown shows at once and extra time starts immediately, using a time already
                // passed.
                if (seconds >= 3) // If it remains more that 3 seconds, we wait until they are left
                {
                    StartCoroutine(GameExtraTimeStartDelayed(outcome.extra_time_start - 3000));
                }
                else // If not we inmediatly show the countdown teams:
                {
                    UIRoot.Instance.IngamePage.ShowTimeCountdownForExtraTime(outcome.extra_time_start - 3000);
                    TriggerInnerExtraTime(outcome.extra_time_start - 3000);
                }
            }

            UIRoot.Instance.RemoveWaitingMiniPanel(LocalizationManager.Instance.GetLocaleString("ingame_waiting_opponent"));
        }

        // The points on the outcome object are zeroed after every type, so later readers of the
        // same object see zeros.
        outcome.final_player_points = 0;
        outcome.final_opponent_points = 0;
        outcome.total_points = 0;
    }

    /// <summary>
    /// In a penalty kick where the local player attacks, nothing happens. Otherwise the references
    /// are refreshed and, against the bot, the bot's turn is opened again.
    /// </summary>
    public void OpponentPositionAlternative(turn_start data)
    {
        if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick && GameManager.Instance.PlayerAttackerDefenderRole == GameManager.AttackerDefenderRoleType.Attacker)
        {
            return;
        }

        FindReferences();

        if (GameManager.BotEnabled)
        {
            Instance.AITurnEnded = false;
        }
    }

    /// <summary>
    /// A rematch request is taken only while the reward page is active, and is ignored otherwise.
    /// Any other request goes to the friends manager.
    /// </summary>
    private void MatchRequestReceived(match_request data)
    {


        if (data.is_rematch)
        {

            UIRewardPage rewardpage = uiMng.ActivePage.GetComponent<UIRewardPage>();
            if (rewardpage != null)
            {
                rematchNegotiationReceived = true;
                CurrentState = ClientState.Rematching;
                rewardpage.OnRematchOpponentRequested();
            }
        }
        else
        {

            PlayWithFriendsManager.Instance.PlayWithFriendReceived(data);
        }
    }

    /// <summary>
    /// Asks the last match's opponent for a rematch, or takes the one the opponent asked for: the
    /// server starts it once both sides asked.
    /// </summary>
    public void SendRematchRequest()
    {
        // The flag and state are set before the request goes out, so a game_starting that follows
        // takes the rematch path.
        rematchNegotiationRequested = true;
        CurrentState = ClientState.Rematching;
        SoccerAnalyticsEvents.Instance.OnMatchMakingRematch();
        SoccerAnalyticsEvents.Instance.OnMatchReplay();

        match_request rematch = new match_request();
        rematch.opponent_id = Manager<OtherUserDataStorage>.Get().GetRealOpponentId();
        rematch.opponent_name = Manager<OtherUserDataStorage>.Get().GetOpponentDisplayName();
        rematch.tier_id = GameManager.Instance.CurrentTierId;
        rematch.is_rematch = true;

        req request = new req();
        request.type = req.type_enum.match_request;
        request.match_request_data = rematch;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Turns down a rematch. Both negotiation flags are cleared and the client goes back to
    /// off-game before the decline is sent.
    /// </summary>
    public void SendRematchDeclined()
    {
        rematchNegotiationRequested = rematchNegotiationReceived = false;
        CurrentState = ClientState.Offgame;

        decline_match_request decline = new decline_match_request();
        decline.opponent_id = Manager<OtherUserDataStorage>.Get().GetRealOpponentId();
        decline.is_rematch = true;

        req request = new req();
        request.type = req.type_enum.decline_match_request;
        request.decline_match_request_data = decline;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// On the reward page, a declined rematch is shown as refused. Outside it, only declines that
    /// are not rematches are handled, as a declined friend invite. When that invite was the current
    /// challenge and the matchmaking page is showing, the queue is left with a leave request.
    /// </summary>
    private void RematchDeclinedReceived(match_request_declined data)
    {
        if (uiMng == null)
        {
            return;
        }

        if (uiMng.ActivePage == null)
        {
            return;
        }

        UIRewardPage rewardpage = uiMng.ActivePage.GetComponent<UIRewardPage>();
        if (rewardpage != null)
        {
            rewardpage.OnRematchOpponentRefused();
            CurrentState = ClientState.Offgame;
            rematchNegotiationRequested = false;
        }
        else if (!data.is_rematch)
        {
            UIMatchMakingPage matchMakingPage = uiMng.ActivePage.GetComponent<UIMatchMakingPage>();

            if (matchMakingPage != null) {
                PlayWithFriendsManager.Instance.DeclineInviteReceived(data);

                if (PlayWithFriendsManager.Instance.ChallengeActive) {
                    if (PlayWithFriendsManager.Instance.IsCurrentOpponent(data.opponent_id)) {
                        LeaveGameQueue("MainPage", false);
                    }
                }
            } else {
                PlayWithFriendsManager.Instance.DeclineInviteReceived(data);
            }
        }
    }

    /// <summary>
    /// Applies a purchase result in one of three ways: as a daily deal, as a plain product, or as a
    /// deal already bought. It then reports successful purchases to analytics.
    /// </summary>
    private void PurchaseProductResponse(purchase_product_result data)
    {
        // The analytics fix-up runs only for successful daily deals, before the deal result is
        // processed.
        if (data.result == purchase_product_result.result_enum.OK && FootballDailyDealsManager.GetInstance.IsDailyDeal(data.purchase_id)) {
            SoccerAnalyticsEvents.Instance.TryFixUpDealPurchaseOnSuccess(data.product_updates);
        }

        // Daily deals take this branch whatever the result is.
        if (FootballDailyDealsManager.GetInstance.IsDailyDeal(data.purchase_id)) 
        {
            FootballDailyDealsManager.GetInstance.ProcessResult(data.purchase_id, data.product_updates);
            FootballDailyDealsManager.GetInstance.BoughtResult(data.purchase_id);
        } 
        else if (!Manager<DealsManager>.Get().IsDealBought(data)) 
        {
            // Plain products get each update's final amount, keyed by purchase_id.
            for(int i = 0; i < data.product_updates.Count; ++i)
            {
                user_info_update update = data.product_updates[i];
                PlayerData.Instance.UpdateProduct(data.purchase_id, update.type, update.final_amount);
            }

            GameManager.Instance.OnPurchaseProductResponse(data, data.product_updates);
        }
        else
        {
            //workaround for not updating balls in special deals. this way you won't get extra ball adding
            for(int i = 0; i < data.product_updates.Count; ++i)
            {
                user_info_update update = data.product_updates[i];
                if(update.type == user_info_update.type_enum.SPECIAL)
                {
                    // For a deal already bought, SPECIAL updates add their delta and send the
                    // collected ball event. Other updates take their final amount. Both are keyed
                    // by product_id.
                    PlayerData.Instance.UpdateProduct(data.product_updates[i].product_id.ToString(), update.type, update.delta_amount);
                    UIOpenBagPage.SendBallCollectedAchievementEvent(Manager<BallsManager>.Get().GetBallByQuantityId(data.product_updates[i].product_id));
                }
                else
                {
                    PlayerData.Instance.UpdateProduct(data.product_updates[i].product_id.ToString(), update.type, update.final_amount);
                }
            }

            Manager<DealsManager>.Get().BoughtResult(data);
            GameManager.Instance.OnPurchaseProductResponse(data, data.product_updates);
        }

        if (data.result == purchase_product_result.result_enum.OK) {
            SoccerAnalyticsEvents.Instance.OnVirtualPurchaseEventId(data.virtual_purchase_event_id, data.product_updates);
        }
    }

    /// <summary>
    /// The purchase id is parsed as an integer for each check, and Int32.Parse throws if it is not
    /// numeric. The two checks are independent, so an id that matches both reaches both managers.
    /// </summary>
    private void PurchaseOtherResponse(purchase_other_result data)
    {
        if (PlayerData.ProductIsSkill(System.Int32.Parse(data.purchase_id)))
        {
            SkillsManager.Instance.OnUpgradeSkillResults(data);

        }

        if (PlayerData.ProductIsBall(System.Int32.Parse(data.purchase_id)))
        {
            Manager<BallsManager>.Get().OnUpgradeBallResults(data);

        }
    }

    /// <summary>
    /// Marks the deal bought before it applies the given products' final amounts, keyed by
    /// purchase_id.
    /// </summary>
    public void PurchaseProductResponseEnterprise(purchase_product_result data, List<user_info_update> products)
    {
        Manager<DealsManager>.Get().BoughtResult(data);
        for (int i = 0; i < products.Count; ++i)
        {
            user_info_update update = products[i];
            PlayerData.Instance.UpdateProduct(data.purchase_id, update.type, update.final_amount);
        }

        GameManager.Instance.OnPurchaseProductResponse(data, products);
    }

    /// <summary>
    /// Ends the turn in the Buddie role, flagged as the bot or not.
    /// </summary>
    public void SendEndTurn(GameManager.EndTurnReason reason, bool isBot)
    {
        SendEndTurn(reason, GameManager.PlayerRole.Buddie, isBot);
    }

    /// <summary>
    /// Sends the end of the current turn. The reason sets the turn end type and minWaitTime, which
    /// is the floor for the next turn's wait. Guards stop a turn from being ended twice.
    /// </summary>
    public void SendEndTurn(GameManager.EndTurnReason reason, GameManager.PlayerRole role = GameManager.PlayerRole.Buddie, bool isBot = false)
    {
        turn_end.turn_end_type end_type = turn_end.turn_end_type.NONE;
        // Score waits 1 second, or 0.65 in TargetRace. Out waits 0.5 seconds, or 0 in TargetRace.
        // Timeout waits 1.5 seconds. Any other reason keeps the type NONE and leaves minWaitTime
        // unchanged.
        switch (reason)
        {
            case GameManager.EndTurnReason.Score: 
            {
                minWaitTime = 1f;
                if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
                {
                    minWaitTime = 0.65f;
                }
                end_type = turn_end.turn_end_type.SCORE;
                break;
            }
            case GameManager.EndTurnReason.Out:
            {
                minWaitTime = 0.5f;
                if(GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
                {
                    minWaitTime = 0f;
                }
                end_type = turn_end.turn_end_type.OUT;
                break;
            }
            case GameManager.EndTurnReason.Timeout:
            {
                end_type = turn_end.turn_end_type.TIMEOUT;
                minWaitTime = 1.5f;
                break;
            }
        }

        bool isShootTheWalls = (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace);

        // In a penalty kick, the opponent is treated as positioning when the local attacker scored
        // or the local defender's turn ended without a score.
        bool isAStandardPenaltyKickAndTheOpponentIsADefender = GameManager.Instance.PlayerAttackerDefenderRole == GameManager.AttackerDefenderRoleType.Attacker
                                                                && reason == GameManager.EndTurnReason.Score;
        bool isAStandardPenaltyKickAndTheOpponentIsAPlunger = GameManager.Instance.PlayerAttackerDefenderRole == GameManager.AttackerDefenderRoleType.Defender 
                                                              && reason != GameManager.EndTurnReason.Score;

        bool opponentIsPositioning = GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick
                                                                 && (isAStandardPenaltyKickAndTheOpponentIsADefender || isAStandardPenaltyKickAndTheOpponentIsAPlunger);

        bool isPenaltyKickDefenderAgainstBeta = GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick
                                                && !opponentIsPositioning
                                                && GameManager.BotEnabled;
        
        int levelManagerIndex = -1;
        // The distance type is read for the local player in TargetRace or when the opponent
        // positions, and for the opponent in a bot penalty kick otherwise.
        if (isShootTheWalls || opponentIsPositioning)
        {
            levelManagerIndex = (int)levelManager.CurrentDistanceType(GameManager.PlayerRole.Player);
        }
        else if (isPenaltyKickDefenderAgainstBeta)
        {
            levelManagerIndex = (int)levelManager.CurrentDistanceType(GameManager.PlayerRole.Opponent);
        }

        // The bot's TargetRace turns have their own guard, AITurnEnded. They are sent apart from
        // the player's TurnEnded and return before it is checked.
        if (isBot && GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
        {
            if (AITurnEnded)
            {
                return;
            }

            AITurnEnded = true;

            turn_end turnEndData = new turn_end();
            turnEndData.type = end_type;

            soccer.req req = new soccer.req();
            req.type = soccer.req.type_enum.END_TURN;
            req.turn_end_data = turnEndData;
            req.rtt_data = lastRTT_Raw;


            SendRequest(req, isBot, false);

            return;
        }

        // Repeated calls in the same turn stop here until the next turn start clears TurnEnded.
        if (TurnEnded)
        {
            return;
        }

        endTurnTime = DateTime.Now.Ticks;
        // The tutorial sends nothing to the server. It starts the next turn itself with null data,
        // which uses minWaitTime and the default timeout.
        if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Tutorial)
        {
            TurnEnded = true;
            this.StartTurnReceived(null, 0, false);
        }
        else
        {
            TurnEnded = true;

            turn_end turnEndData = new turn_end();
            turnEndData.type = end_type;

            soccer.req req = new soccer.req();
            req.type = soccer.req.type_enum.END_TURN;
            req.turn_end_data = turnEndData;
            // The request carries the local raw round trip time.
            req.rtt_data = lastRTT_Raw;

            SendRequest(req, isBot, false);
        }
    }

    /// <summary>
    /// Handles a turn start from the server, the tutorial or the bot. It works out the delay before
    /// the turn and the turn's length, then hands the switch to StartTurnReceivedDelayed.
    /// </summary>
    public void StartTurnReceived(turn_start data, float rttOpp, bool isBot)
    {
        // Turn starts are dropped unless the client is playing. Tutorial and practice are exempt
        // from this check.
        bool returnearly = (CurrentState != ClientState.Playing
                           && GameManager.Instance.CurrentGameplay != GameManager.GameplayTypes.Tutorial
                           && GameManager.Instance.CurrentGameplay != GameManager.GameplayTypes.Practice);
        if (returnearly)
        {
            return;
        }

        float waitTime = 0;

        // Null data uses the floor wait and the 15 second default. TargetRace uses the floor wait
        // with no time limit. Other turns use the synced wait and the server's timeout.
        if (data == null)
        {
            waitTime = minWaitTime;
            turnTime = default_timeout;
        }
        else if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
        {
            waitTime = minWaitTime;
            turnTime = 0;
        }
        else
        {
            waitTime = ComputeSyncWaitTime(1f);
            turnTime = data.turn_timeout / 1000f;
        }

        waitTimeForTurn = waitTime;

        // Against the bot, only the timer's allowance drops to minWaitTime. The coroutine below
        // still waits waitTime.
        if (GameManager.BotEnabled)
        {
            waitTimeForTurn = minWaitTime;
            turnTime = data.turn_timeout / 1000f;
        }

        // The handle is overwritten here. A turn start already pending is not stopped by this
        // call.
        StartTurnReceivedDelayedCoroutine = StartCoroutine(StartTurnReceivedDelayed(data, waitTime));
    }

    public void StopStartTurnReceivedDelayedCoroutine()
    {
        if (StartTurnReceivedDelayedCoroutine != null)
        {
            StopCoroutine(StartTurnReceivedDelayedCoroutine);
            StartTurnReceivedDelayedCoroutine = null;
        }
    }

    /// <summary>
    /// Runs one turn transition. It waits for the opponent to be connected, fades out over the
    /// wait, updates scores, roles and walls, restarts the turn timer, and then reopens the turn
    /// for SendEndTurn.
    /// </summary>
    IEnumerator StartTurnReceivedDelayed(turn_start data, float waitTime)
    {
        // The count goes up even when the transition is dropped just below.
        currentTurn++;
        // Server turns are dropped once the match is inactive. Null turns from the tutorial still
        // pass.
        if (!multiplayerMatchActive && data != null)
        {
            yield break;
        }

        if (data != null && !data.swap_roles)
        {
            SkipFade = true;
        }

        float fFadeDurationPart = waitTime;
       

        while (opponentConnectionState == OpponentConnectionState.Waiting)
        {
            yield return null;
        }

        // When fading, the wait is split: first the part beyond FADE_DURATION, then the fade
        // itself. When waitTime is at least FADE_DURATION, the total equals waitTime, as it does
        // without the fade.
        if (!SkipFade)
        {
            fFadeDurationPart = FADE_DURATION;
            float fPart1 = waitTime - fFadeDurationPart;
            yield return new WaitForSeconds(fPart1);


            UIFader.FadeToBlack(fFadeDurationPart, 0);
        }

        yield return new WaitForSeconds(fFadeDurationPart);
     

        bool wasInConnecting = false;
        while (opponentConnectionState == OpponentConnectionState.Waiting)
        {
            wasInConnecting = true;
            yield return null;
        }
        // An opponent who came back during this wait costs one more frame and a second check.
        if (wasInConnecting) //give delay for smooth transition
        {
            yield return null;
            while (opponentConnectionState == OpponentConnectionState.Waiting)
            {
                yield return null;
            }
        }


        if (!Manager<GameplayManager>.Get().GetStateData().aiEnabled)
        {
            UIRoot.Instance.ShowWaitingMiniPanel(LocalizationManager.Instance.GetLocaleString("ingame_waiting_opponent"), 20);
        }

        bool bSwitchRoles = (data != null) && data.swap_roles;
        // Even turn counts pass true, so turn 2 gives true and turn 3 gives false.
        bool newPos = ((currentTurn % 2 == 0));

        // Scores and the goalkeeper UI are refreshed from server data only outside bot matches.
        if (!GameManager.BotEnabled && data != null)
        {
            uiMng.ActivePage.GetComponent<UIIngamePage>().PlayerHits = data.player_points;
            uiMng.ActivePage.GetComponent<UIIngamePage>().OpponentHits = data.opponent_points;
            uiMng.ActivePage.GetComponent<UIIngamePage>().UpdateTexts();

            UIRoot.Instance.IngamePage.UpdateGKUiFromServer(data.player_shots_list, data.opponent_shots_list);
        }

        if (bSwitchRoles)
        {
            GameManager.Instance.SwitchRoles(newPos);
        }
        else
        {
            GameManager.Instance.KeepRoles(newPos);
        }

        if(data != null && data.walls != null)
        {
            WallData wallData = new WallData();
            wallData.spawnTime = data.walls.spawn_time;
            wallData.position = (WallManager.WallPosition)data.walls.position;
            wallData.configuration = data.walls.configuration;
            wallData.speed = (float)data.walls.speed;
            wallData.displacement = (float)data.walls.displacement;

            if (!GameManager.BotEnabled)
            {
                SetupWalls(wallData);
            }
        }

        UIRoot.Instance.IngamePage.OnNextTurn();

        // Restarts the turn timer and clears the shot timeout flags.
        NextTurn();

        if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick)
        {
            OpponentPositionAlternative(data);
        }

        // From here, SendEndTurn accepts this turn's end.
        TurnEnded = false;

        if (!Manager<GameplayManager>.Get().GetStateData().aiEnabled)
        {
            UIRoot.Instance.RemoveWaitingMiniPanel(LocalizationManager.Instance.GetLocaleString("ingame_waiting_opponent"));
        }

        if (!SkipFade)
        {
            UIFader.FadeToTransparent(0.5f, 0f);
        }

        if(SkipFade)
        {
            SkipFade = false;
        }

        // The handle is cleared so a later stop call does not touch a finished coroutine.
        StartTurnReceivedDelayedCoroutine = null;
    }

    void NextTurn(GameManager.PlayerRole role = GameManager.PlayerRole.Buddie)
    {
        ResetTurnTimer(); 
    }

    /// <summary>
    /// Fills in the UI manager and level manager only where they are still null.
    /// </summary>
    private void FindReferences()
    {
        if (uiMng == null)
            uiMng = UIManager.Instance;

        if (levelManager == null)
            levelManager = LevelManager.Instance;
    }

    /// <summary>
    /// The side with the shorter round trip waits out half the difference, so both sides start the
    /// turn together. Never less than minWaitTime.
    /// </summary>
    private float ComputeSyncWaitTime(float baseWaitTime)
    {
        // With a smoothed opponent time of 200 milliseconds and an own time of 100, the wait is 1
        // + 0.05 = 1.05 seconds. With 100 against 300, it is 0.9 seconds, and the result never
        // drops below minWaitTime.
        float halfRttDifference = (lastOpponentRTT_LERP - lastRTT_Raw) * 0.5f / 1000f;
        return Mathf.Max(minWaitTime, baseWaitTime + halfRttDifference);
    }

    /// <summary>
    /// Leaves the announcement window and restarts the turn timer for extra time.
    /// </summary>
    private void TriggerInnerExtraTime(double startTime)
    {
        extraTimeWindow = false;
        isInExtraTime = true;

        // The inputs disabled when extra time was announced come back for its turns.
        Manager<GameplayManager>.Get().GetStateData().playerInputs.EnableInputs();
        StartTurnTimer();
    }

    #region Turn timer

    /// <summary>
    /// Unlike ResetTurnTimer, this leaves the shot timeout flags as they are.
    /// </summary>
    private void StartTurnTimer()
    {
        turnStartTime = Time.time;
    }

    private void ResetTurnTimer()
    {
        turnStartTime = Time.time;
        shotsTimeoutArrivedPlayer = false;
        shotsTimeoutArrivedOpponent = false;
    }

    // A turn not ended within its time ends as a timeout. A turn time of 0 has no limit.
    private void CheckTurnTimer()
    {
        // The timer stays idle while stopped, without a limit, outside an active match, or once
        // the turn has ended.
        if (turnStartTime < 0f || turnTime <= 0f || !multiplayerMatchActive || TurnEnded)
            return;

        // With waitTimeForTurn at 1.05 and turnTime at 15, the timeout fires 16.05 seconds after
        // the timer starts.
        if (Time.time - turnStartTime > waitTimeForTurn + turnTime)
        {
            // The timer is stopped so the timeout fires only once per turn, until the next reset.
            turnStartTime = -1f;
            Manager<GameplayManager>.Get().OnTurnTimeout();
        }
    }

    #endregion Turn timer

    /// <summary>
    /// A pause shows the minimized notice and holds turn transitions. A resume marks the opponent
    /// connected and removes the notice.
    /// </summary>
    private void OpponentMinimizeReceived(minimize_game data)
    {
        if (data.pause)
        {
            // Turns wait while the opponent is away.
            opponentConnectionState = OpponentConnectionState.Waiting;
            opponentMinimized = true;
            UIRoot.Instance.ShowWaitingMiniPanel(LocalizationManager.Instance.GetLocaleString("ingame_opponent_minimized"), 20);
        }
        else
        {
            opponentConnectionState = OpponentConnectionState.Connected;
            RemoveMinimizePanel();
        }
    }

    private void RemoveMinimizePanel()
    {
        // Without a minimize in progress, there is no panel to remove. That lets game end call
        // this safely.
        if (!opponentMinimized)
            return;

        opponentMinimized = false;
        UIRoot.Instance.RemoveWaitingMiniPanel(LocalizationManager.Instance.GetLocaleString("ingame_opponent_minimized"));
    }

    /// <summary>
    /// Closes the session of a match the opponent left, once the player has read the notice.
    /// </summary>
    private void AbortSession()
    {
        UIRoot.Instance.RemoveAllPanels();
        GameManager.Instance.OnChangingToPage("MainPage", true);
        uiMng.GoToPage("MainPage");
    }

    // Seconds the match's last moment stays on screen before its results show.
    private const float RESULTS_DELAY = 1.5f;

    /// <summary>
    /// Any pending results coroutine is stopped first, so only one runs.
    /// </summary>
    private void GameResults()
    {
        if (gameResultsDelayedCoroutine != null)
            StopCoroutine(gameResultsDelayedCoroutine);
        gameResultsDelayedCoroutine = StartCoroutine(GameResultsDelayed());
    }

    // The results show once the match's final outcome is in, a moment after the game's end.
    private IEnumerator GameResultsDelayed()
    {
        // Polls each frame until a MATCH_ENDED outcome arrives or ToTheBitterEndOngoing is set.
        while (!waitingForResults && !Manager<GameplayManager>.Get().ToTheBitterEndOngoing)
            yield return null;
        yield return new WaitForSeconds(RESULTS_DELAY);
        gameResultsDelayedCoroutine = null;
        // Cleared so the next match waits for its own outcome.
        waitingForResults = false;

        if (GameManager.BotEnabled)
        {
            // The bot's match server leaves the scores on the page.
            CurrentEndGameStatus.SetScores(UIRoot.Instance.IngamePage.PlayerHits, UIRoot.Instance.IngamePage.OpponentHits);
            FakeServer.Instance.firstMatchAfterTutorial = false;
        }
        else if (Manager<GameplayManager>.Get().ToTheBitterEndOngoing && CurrentEndGameStatus.status == EndGameStatus.Invalid)
        {
            CurrentEndGameStatus.SetMatchWon(UIRoot.Instance.IngamePage.PlayerHits, UIRoot.Instance.IngamePage.OpponentHits);
        }
        Manager<GameplayManager>.Get().ShowResults();
    }

    #region Game queue

    /// <summary>
    /// Leaves matchmaking for pageName. With serverQueueLeft the server has dropped the queue
    /// already (a new session, a refused entry), so nothing is sent.
    /// </summary>
    public void LeaveGameQueue(string pageName, bool serverQueueLeft)
    {
        // The matching wait is stopped so it cannot act after the player has left.
        if (watingForMatching_coroutine != null)
        {
            StopCoroutine(watingForMatching_coroutine);
            watingForMatching_coroutine = null;
        }

        // While this flag is set, a later game_starting returns early and a late bot match is
        // dropped.
        UIMatchMakingPage.justExitFromMatchMaking = true;
        multiplayerMatchWillStart = false;
        StopBotBlockedCheck();

        if (!serverQueueLeft)
        {
            soccer.req request = new soccer.req();
            request.type = soccer.req.type_enum.leave_game_request;
            SendRequest(request, GameManager.BotEnabled, true);
        }

        CurrentState = ClientState.Offgame;
        GameManager.Instance.OnChangingToPage(pageName, false);
        uiMng.GoToPage(pageName);
    }

    /// <summary>
    /// Waits one frame, then leaves for the main page without sending a leave request. The reason
    /// is not used.
    /// </summary>
    private IEnumerator OnExitGameQueue(string reason)
    {
        // The page is left on the next frame, once the queue result has been handled.
        yield return null;
        LeaveGameQueue("MainPage", true);
    }

    #endregion Game queue

    #region Bot match

    /// <summary>
    /// Reports a finished bot match, with the current tier added, then sends the analytics event.
    /// </summary>
    public void SendBotMatchEnded(int playerWins, int playerPoints, int opponentPoints, int playerPointsForBest, int opponentPointsForBest, bool quitRequested, int pot, int careerStage)
    {
        bot_match_end botMatchEnd = new bot_match_end();
        botMatchEnd.player_wins = playerWins;
        botMatchEnd.player_points = playerPoints;
        botMatchEnd.opponent_points = opponentPoints;
        botMatchEnd.player_points_for_best = playerPointsForBest;
        botMatchEnd.opponent_points_for_best = opponentPointsForBest;
        botMatchEnd.quit_requested = quitRequested;
        botMatchEnd.pot = pot;
        botMatchEnd.career_stage = careerStage;
        botMatchEnd.tier_id = GameManager.Instance.CurrentTierId;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.bot_match_end;
        request.bot_match_end_data = botMatchEnd;
        SendRequest(request, false, true);
        SoccerAnalyticsEvents.Instance.OnBotMatchEnded();
    }

    // Seconds past the bot timer after which a bot match that did not come is given up.
    private const float BOT_BLOCKED_MARGIN = 5f;

    /// <summary>
    /// No opponent waits in the tier: the server gives the bot the seat once its timer ends.
    /// </summary>
    private void BotTimerStartReceived(bot_timer_start data)
    {
        StopBotBlockedCheck();
        // The server gives the timer in milliseconds, so 10000 becomes a check after 15 seconds.
        botBlockedCheck_coroutine = StartCoroutine(BotBlockedCheck(data.timer_ref / 1000f + BOT_BLOCKED_MARGIN));
    }

    /// <summary>
    /// After the wait, the queue is left with a leave request only if the matchmaking page is still
    /// showing and no match has been announced.
    /// </summary>
    private IEnumerator BotBlockedCheck(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        botBlockedCheck_coroutine = null;
        if (uiMng.ActivePageName == "MatchMakingPage" && !multiplayerMatchWillStart)
            LeaveGameQueue("MainPage", false);
    }

    /// <summary>
    /// The bot takes the opponent's seat: the match goes on with the bot's own server, here.
    /// </summary>
    private void BotMatchStartReceived(bot_match_start data)
    {
        // Any pending blocked check is cancelled before the page check, so it is stopped even when
        // the match is dropped.
        StopBotBlockedCheck();
        // A bot match that comes after the player left the queue is dropped.
        if (uiMng.ActivePageName != "MatchMakingPage" || UIMatchMakingPage.justExitFromMatchMaking)
            return;

        GameManager.BotEnabled = true;
        FakeServer.Instance.ingamePage = UIRoot.Instance.IngamePage;
        FakeServer.Instance.SetWeatherCondition(data.weather_condition);
        FakeServer.Instance.SetPositioningType(data.position_pattern);
        m_user_info bot = data.m_user_info_data;
        // A null bot record gives a null id and name and level 0.
        Manager<OtherUserDataStorage>.Get().SetBotOpponent(bot != null ? bot.user_id : null, bot != null ? bot.display_name : null, bot != null ? bot.level : 0,
            data.type, ConfigurationManager.Instance.GetGeneralParameter("botLevelLock", 0));
        Manager<GameplayManager>.Get().GetStateData().otherPlayerAI.skillLevel = Manager<OtherUserDataStorage>.Get().GetCurrentOpponent().BotAiSkillLevel;
        SoccerAnalyticsEvents.Instance.OnBotMatchStart(data.motivation, data.match_id);
        // The career stage is stored in PlayerPrefs under the pending bot match key. Save writes
        // it to disk at once.
        PlayerPrefs.SetInt(PendingMatchKey(PendingMatch.Bot), data.career_stage);
        PlayerPrefs.Save();

        // Sends an entry request for the current tier once the bot is set up.
        enter_game_queue_request queueRequest = new enter_game_queue_request();
        queueRequest.tier_id = GameManager.Instance.CurrentTierId;
        req request = new req();
        request.type = req.type_enum.enter_game_queue_request;
        request.enter_game_queue_request_data = queueRequest;
        SendRequest(request, false, false);
    }

    /// <summary>
    /// Stops the pending blocked check, if any, and clears its handle.
    /// </summary>
    public void StopBotBlockedCheck()
    {
        if (botBlockedCheck_coroutine != null)
        {
            StopCoroutine(botBlockedCheck_coroutine);
            botBlockedCheck_coroutine = null;
        }
    }

    #endregion Bot match
}
