/*
 * Stands in for a match server during bot matches: the client passes its requests to
 * ReceiveMessages, which answers through ServerConnection.Instance with what a real server would
 * send. These messages are queue success, game-starting data for a generated opponent, game start,
 * turn starts, lucky-ball events and match end. Per-match state lives in two PlayerState objects
 * that Reset recreates on every enter-game-queue request, in the same step that loads tierData.
 * Turn timing, lucky balls, penalty ends and prizes later read tierData, so the queue request must
 * come first. EndMatch is called when time runs out: it waits for balls to settle, then either
 * opens extra time on a tie or ends the match and reports stars.
 */
using soccer;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reached through the static Instance, which Awake sets, so other code can forward requests and
/// end-of-time calls to it.
/// </summary>
internal class FakeServer : MonoBehaviour
{
    /// <summary>
    /// Source of the live hit counts used for penalty ends, extra time and final scores, so it must
    /// be assigned from code before a match reports shots or ends.
    /// </summary>
    [HideInInspector]
    public UIIngamePage ingamePage;
    /// <summary>
    /// When true, the player always takes the first turn and lucky balls are never granted.
    /// </summary>
    [HideInInspector]
    public bool firstMatchAfterTutorial;

    /// <summary>
    /// The human's counters, while opponentState holds the bot's; both stay null until the first
    /// Reset.
    /// </summary>
    private PlayerState playerState;
    private PlayerState opponentState;

    /// <summary>
    /// Sent as the match's weather in the game-starting metadata; SetWeatherCondition changes it
    /// for later matches.
    /// </summary>
    private string weather = "sun";
    /// <summary>
    /// Penalty turns counted before roles swap; with 1, every turn the player side ends in penalty
    /// mode swaps roles.
    /// </summary>
    private int shots_to_swap = 1;

    /// <summary>
    /// Set in Awake, so the most recently awoken component is the one reached.
    /// </summary>
    public static FakeServer Instance = null;

    /// <summary>
    /// Set only by EndMatch when regular time ends tied, and cleared by Reset.
    /// </summary>
    public bool isExtraTime;
    private int positionType;
    /// <summary>
    /// Open from game start until EndMatch reports, and reopened when extra time begins; EndMatch
    /// does nothing while it is closed.
    /// </summary>
    private bool matchOn;
    /// <summary>
    /// Once EndMatch sets this, shot reports stop producing new turns; the extra-time coroutine
    /// clears it again.
    /// </summary>
    private bool lastShot;

    private TricksProperties tricksProperties;

    private TierData tierData;
    private user_data botFakeUserData;

    /// <summary>
    /// Penalty turns since the last role swap; compared against shots_to_swap.
    /// </summary>
    private int penalties_count = 0;

    /// <summary>
    /// Time, in the units of currentServerUnixTimestamp, at which extra time begins;
    /// SendExtraTimeDelayed waits for it.
    /// </summary>
    private double startExtraTime;
    /// <summary>
    /// Deadline after which EndMatch stops waiting for balls still under physics.
    /// </summary>
    private float safeTimer = 0f;

    /// <summary>
    /// Lucky-ball chance in percent: it is halved after a lucky ball, rises by 2 after each miss up
    /// to 12, and is never granted when remaining turn time is below 8.
    /// </summary>
    private class LuckyBallProperties
    {
        public const float basic_percentage = 12f;
        public const float decrease_fact = 0.5f;
        public const float increment_step = 2f;
        public const float end_margin = 8f;
    }

    private class TricksProperties
    {
        /// <summary>
        /// Used as the exclusive upper bound of an integer Random.Range, so generated trick ids run
        /// from 1 to 3.
        /// </summary>
        public readonly int max_count = 4;
        /// <summary>
        /// Indexed by tier id minus one, so tier 1 reads the first entry.
        /// </summary>
        public readonly int[] tricks_per_tier = { 3, 3, 3, 3, 3, 3, 3, 3 };
    }

    /// <summary>
    /// Per-side counters for one match, recreated by FakeServer.Reset.
    /// </summary>
    private class PlayerState
    {
        public float lucky_ball_perc;
        public OInt shots_scored;
        /// <summary>
        /// Percent chance that the player starts when on a losing streak.
        /// </summary>
        public float player_start_chance_streak;
        /// <summary>
        /// Lucky balls granted in a row; while above zero no new roll is made.
        /// </summary>
        public int consecutiveLuckyBalls;
        public OInt shots_count;

        public PlayerState(bool isBot)
        {
            Reset(isBot);
        }

        /// <summary>
        /// The bot starts at a 6% lucky-ball chance and the player at 10%; both then move toward
        /// the 12% cap in steps of 2.
        /// </summary>
        public void Reset(bool isBot = false)
        {
            player_start_chance_streak = 80f;
            consecutiveLuckyBalls = 0;
            if (isBot)
                lucky_ball_perc = LuckyBallProperties.basic_percentage / 2f;
            else
                lucky_ball_perc = LuckyBallProperties.basic_percentage - LuckyBallProperties.increment_step;

            shots_scored = 0;
            shots_count = 0;
        }
    }

    /// <summary>
    /// Returns 0 before the first Reset has created the states.
    /// </summary>
    public int GetPlayerShotsScored()
    {
        if (playerState == null)
        {
            return 0;
        }
        return playerState.shots_scored.Value;
    }

    /// <summary>
    /// Same as GetPlayerShotsScored, for the bot's side.
    /// </summary>
    public int GetOpponentShotsScored()
    {
        if (opponentState == null)
        {
            return 0;
        }
        return opponentState.shots_scored.Value;
    }

    private void Awake()
    {
        Instance = this;
        tricksProperties = new TricksProperties();

    }
    /// <summary>
    /// Simulates the bot's progress over a gap of secondsPassed in TargetRace, freeing targets and
    /// adding opponent points. Passing nothing, or -1, picks 2 or 3 seconds, since the integer
    /// Random.Range excludes 4.
    /// </summary>
    public void BotRandomPointsForMinimize(float secondsPassed = -1f)
    {
        if (GameManager.BotEnabled && GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
        {
            if (secondsPassed == -1f)
            {
                secondsPassed = UnityEngine.Random.Range(2, 4);
            }

            // AI skill divided by 6 blends a low rate with a high one. Example: 3 seconds and
            // skill 3 give t 0.5; lows of 0.9 and highs of 2.4 average to 1.65, rounding to 2
            // points. Skill above 6 clamps to the high rate.
            int pointsToAdd = Mathf.RoundToInt(UnityEngine.Mathf.Lerp((UnityEngine.Random.Range(0.15f, 0.45f) * secondsPassed), UnityEngine.Random.Range(0.65f, 0.95f) * secondsPassed, (int)Soccer.GameplayManager.Get().GetStateData().otherPlayerAI.skillLevel / 6f));
            // Displayed opponent points are 1.15 to 1.85 times the targets freed, so 2 points
            // become between 2 and 4.
            int astroidsToHit = Mathf.RoundToInt(pointsToAdd * UnityEngine.Random.Range(1.15f, 1.85f));
            int astroidsAvailable = Soccer.GameplayManager.Get().GetStateData().targetsManager.GetActiveTargets().Count;
            // When the points reach or pass the active targets, all targets are freed at once
            // instead of one by one.
            if (pointsToAdd >= astroidsAvailable)
            {
                Soccer.GameplayManager.Get().GetStateData().targetsManager.freeAllTarget(true);
            }
            else
            {
                for (int i = 0; i < pointsToAdd; i++)
                {
                    // Only the last freed target gets the true flag.
                    Soccer.GameplayManager.Get().GetStateData().targetsManager.freeRandomTarget(i == pointsToAdd - 1);
                }
            }

            // Moves the bot according to the number of targets freed.
            Soccer.GameplayManager.Get().RepositionBot(pointsToAdd);
            UIRoot.Instance.IngamePage.AddOpponentPoints(astroidsToHit);
        }
    }

    /// <summary>
    /// Recreates both sides' counters and clears extra time. Runs on each queue request, and from
    /// SendGameStartedDelayed if no state exists yet.
    /// </summary>
    private void Reset()
    {
        playerState = new PlayerState(false);
        opponentState = new PlayerState(true);

        isExtraTime = false;
    }

    /// <summary>
    /// Dispatches one client request by type; isBot marks a request coming from the bot's side.
    /// Every reply goes back through ServerConnection.Instance.
    /// </summary>
    public void ReceiveMessages(soccer.req message, bool isBot)
    {
        // TargetRace is the only mode given a match duration and a separate bot turn-end flag.
        bool isMultiplayerShots = GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace;
        switch (message.type)
        {
            case req.type_enum.latency_check_request:
                // Latency checks are answered at once with a zero opponent round-trip time.
                pang pangMessage = new pang();
                pangMessage.opponent_rtt = 0;
                ServerConnection.Instance.SendMessage("UpdateRTT", pangMessage);
                break;

            case req.type_enum.enter_game_queue_request:
                // Must run before tierData is loaded and the start is sent, so the new match
                // begins with fresh counters.
                Reset();
                bool isRematch = message.enter_game_queue_request_data.is_rematch;
                enter_game_queue_result enqr = new enter_game_queue_result();
                enqr.result = enter_game_queue_result.result_enum.queue_success;
                ServerConnection.Instance.EnterGameQueueResultReceived(enqr, "0");

                // Later read by turn timeouts, lucky balls, penalty ends and the bot's prize
                // totals.
                tierData = ConfigurationManager.Instance.tiersData[GameManager.Instance.CurrentTierId];

                SendGameStartingDelayed(isMultiplayerShots, isRematch);
                break;

            case req.type_enum.confirm_game_start_request:
                SendGameStartedDelayed(isMultiplayerShots);
                break;

            case req.type_enum.report_shot_outcome_request:
                PlayerState currPlayerState = isBot ? opponentState : playerState;
                if (!isMultiplayerShots)
                {
                    currPlayerState = isBot ? playerState : opponentState;
                }

                // In penalty mode each report counts a shot for the side that sent it, then checks
                // whether the shootout is decided, using hits from the in-game page.
                if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick)
                {
                    if (isBot)
                    {
                        opponentState.shots_count.Add(1);
                    }
                    else
                    {
                        playerState.shots_count.Add(1);
                    }

                    int neededPointsToWin = tierData.pointsToWin;
                    bool playerWins = false;

                    // Strictly greater, so a tie counts as not a player win.
                    playerWins = ingamePage.PlayerHits > ingamePage.OpponentHits;
                    bool endGame = CheckPenaltyEnd(ingamePage.PlayerHits, playerState.shots_count.Value, ingamePage.OpponentHits, opponentState.shots_count.Value, neededPointsToWin);

                    if (endGame)
                    {
                        SendEndMatchDelayed(playerWins, ingamePage.PlayerHits, ingamePage.OpponentHits, ingamePage.PlayerHitsForBest, ingamePage.OpponentHitsForBest);
                        // Returning here skips the next turn, so no turn start follows the end of
                        // the match.
                        return;
                    }
                }

                // After EndMatch has set lastShot, reports no longer start turns.
                if (!lastShot)
                {
                    // In TargetRace a bot report only marks the AI's turn as ended; every other
                    // report ends the turn and sends a new turn start.
                    if (isBot && isMultiplayerShots)
                    {
                        ServerConnection.Instance.AITurnEnded = true;
                    }
                    else
                    {
                        penalties_count++;

                        ServerConnection.Instance.TurnEnded = true;

                        turn_start ts = new turn_start();
                        ts.turn_timeout = DeterminePlayerTurnTime();

                        if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick)
                        {
                            // With shots_to_swap at 1, every such turn swaps roles and resets the
                            // counter to 0.
                            ts.swap_roles = penalties_count >= shots_to_swap;

                            if (ts.swap_roles)
                            {
                                penalties_count = 0;
                            }
                        }
                        else
                        {
                            ts.swap_roles = false;
                        }

                        ServerConnection.Instance.StartTurnReceived(ts, 0f, isBot);
                    }
                }

                break;

            case req.type_enum.report_luckyshot_outcome_request:

                // Scores are counted only outside mini games and only when the scoring id is "1".
                // Shots are counted here except in penalty mode, where the shot-outcome case
                // counts them.
                currPlayerState = isBot ? opponentState : playerState;
                if (Soccer.GameplayManager.Get().GetStateData().gameType != Soccer.GameplayManager.GameType.MiniGame && message.shot_outcome_data.scoring_player_id == "1")
                {
                    currPlayerState.shots_scored.Add(1);
                }

                if (GameManager.Instance.CurrentGameplay != GameManager.GameplayTypes.Penaltykick)
                {
                    currPlayerState.shots_count.Add(1);
                }

                PlayerState otherPlayerState = currPlayerState == playerState ? opponentState : playerState;
                bool isLuckyBall = DetermineLuckyBall(currPlayerState, otherPlayerState);

                // The event flag is true when the player earned the lucky ball and false for the
                // bot.
                if (isLuckyBall)
                {
                    if (!isBot)
                    {
                        ServerConnection.Instance.LuckyBallEventReceived(true);
                    }
                    else
                    {
                        ServerConnection.Instance.LuckyBallEventReceived(false);
                    }
                }

                break;

            case req.type_enum.end_single_player_game_request:
                // An abandoned bot match is reported with zero stars, and a career stage's stars
                // are reset to 0.
                ServerConnection.Instance.RemovePendingMatch(ServerConnection.PendingMatch.Bot);

                if (GameManager.isInCareerMode)
                {
                    GameManager.Instance.CurrentCareerStageData.starsWon = 0;
                }
                

                ServerConnection.Instance.SendBotMatchEnded(0, ingamePage.PlayerHits, ingamePage.OpponentHits, ingamePage.PlayerHitsForBest, ingamePage.OpponentHitsForBest, true, -1,
                                                            GameManager.isInCareerMode ? GameManager.Instance.CurrentCareerStageData.ID : -1);

                break;

            case req.type_enum.opponent_plunge_event:
                // Goalkeeper dives are forwarded as they come; emoticon events are ignored.
                ServerConnection.Instance.OpponentPlunge(message.goalkeeper_outcome_data);
                break;
            case req.type_enum.emoticon_event:
                break;
        }
    }

    /// <summary>
    /// Builds the bot's profile stats to sit plausibly beside the player's own record and this
    /// match's result. The profile is cached in botFakeUserData and rebuilt only when the opponent
    /// id changes. It reads CurrentEndGameStatus, so it belongs after the result is known.
    /// </summary>
    private void GenerateFakeUserInfo()
    {
        user_info_result uir = new user_info_result();
        uir.result = user_info_result.result_enum.success;

        if (botFakeUserData == null || (botFakeUserData.user_id != TurnManager.Instance.RealOpponentId))
        {
            bool isPenalty = GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick;
            bool isBotWin = !ServerConnection.Instance.CurrentEndGameStatus.GetGameWon();

            botFakeUserData = new user_data();
            botFakeUserData.user_id = TurnManager.Instance.RealOpponentId;
            botFakeUserData.level = TurnManager.Instance.OpponentLevel;
            botFakeUserData.display_name = TurnManager.Instance.OpponentName;
            botFakeUserData.country_code = PlayerData.Instance.userData.country_code;
            botFakeUserData.xp = 25;

            // Fallback win rate of 20 to 79 percent, used when the player's record is not ready or
            // is empty.
            int defaultWinRate = UnityEngine.Random.Range(20, 80);
            // Without the player's record, games are 2 to 5 per bot level and goals 4 to 10 per
            // level.
            botFakeUserData.games_played = botFakeUserData.level * UnityEngine.Random.Range(2, 6);
            botFakeUserData.goals_scored = botFakeUserData.level * UnityEngine.Random.Range(4, 11);

            if (PlayerData.Instance.userInfoReady)
            {
                if (PlayerData.Instance.userData.level < botFakeUserData.level)
                {
                    // A higher-level bot gets the level gap plus the player's games raised by 0 to
                    // 9%. Example: levels 5 and 8 with 40 games and a 5% roll give 3 + 42 = 45.
                    botFakeUserData.games_played = (botFakeUserData.level - PlayerData.Instance.userData.level) + (int)(PlayerData.Instance.userData.gamesPlayed * (1 + (UnityEngine.Random.Range(0, 10) * 0.01f)));
                }
                else if (PlayerData.Instance.userData.level > botFakeUserData.level)
                {
                    botFakeUserData.games_played = -(PlayerData.Instance.userData.level - botFakeUserData.level) + (int)(PlayerData.Instance.userData.gamesPlayed * (1 - (UnityEngine.Random.Range(0, 10) * 0.01f)));
                }
                else
                {
                    // At equal level the bot mirrors the player's games, plus one when the bot
                    // lost.
                    botFakeUserData.games_played = PlayerData.Instance.userData.gamesPlayed + (isBotWin ? 0 : 1);
                }
                // Games played are never fewer than the bot's level.
                if (botFakeUserData.games_played < botFakeUserData.level)
                {
                    botFakeUserData.games_played = botFakeUserData.level;
                }

                if (PlayerData.Instance.userData.gamesPlayed > 0)
                {
                    // The player's win rate, varied by -10% to +9% and clamped to 10–90. Example:
                    // 30 of 60 gives 50, then 45 to 54.
                    defaultWinRate = (int)(PlayerData.Instance.userData.gamesWon / (float)PlayerData.Instance.userData.gamesPlayed * 100);
                    defaultWinRate = (int)(defaultWinRate * (0.9f + UnityEngine.Random.Range(0, 20) * 0.01f));
                    defaultWinRate = Mathf.Clamp(defaultWinRate, 10, 90);
                }

                botFakeUserData.goals_scored = (int)(PlayerData.Instance.userData.goals_scored * (1 + (UnityEngine.Random.Range(0, 15) * 0.01f)));
            }

            // Wins follow from the rate; 50% of 45 games gives 22.
            botFakeUserData.games_won = (int)(defaultWinRate * 0.01f * botFakeUserData.games_played);
            // A bot that won this match has at least one win, and from level 3 at least as many
            // wins as its level.
            if (isBotWin && botFakeUserData.games_won < 1)
            {
                botFakeUserData.games_won = 1;
            }

            if (botFakeUserData.level >= 3 && botFakeUserData.games_won < botFakeUserData.level)
            {
                botFakeUserData.games_won = botFakeUserData.level;
            }

            // A bot that lost cannot show a perfect record, so one extra game is added.
            if (botFakeUserData.games_played == botFakeUserData.games_won && !isBotWin)
            {
                botFakeUserData.games_played = botFakeUserData.games_won + 1;
            }
            // Goals are raised to at least 5 per game played.
            int minGoals = botFakeUserData.games_played * 5;
            if (botFakeUserData.goals_scored < minGoals)
            {
                botFakeUserData.goals_scored = minGoals;
            }

            // A one-game history shows a single goal.
            if (botFakeUserData.games_played == 1)
            {
                botFakeUserData.goals_scored = 1;
                defaultWinRate = isBotWin ? 100 : 0;
            }

            // The current streak matches this result: a 1 to 8 win streak capped by wins, or a 1
            // to 8 loss streak capped by games.
            if (isBotWin)
            {
                botFakeUserData.win_streak = 1 + UnityEngine.Random.Range(0, 8);
                if (botFakeUserData.win_streak > botFakeUserData.games_won)
                {
                    botFakeUserData.win_streak = botFakeUserData.games_won;
                }
                botFakeUserData.loss_streak = 0;
            }
            else
            {
                botFakeUserData.win_streak = 0;
                botFakeUserData.loss_streak = 1 + UnityEngine.Random.Range(0, 8);

                if (botFakeUserData.loss_streak > botFakeUserData.games_played)
                {
                    botFakeUserData.loss_streak = botFakeUserData.games_played;
                }
            }

            // Best streak starts at 2 to 9, becomes the full record when undefeated, and is then
            // kept between the current streak and total wins.
            botFakeUserData.best_win_streak = 2 + UnityEngine.Random.Range(0, 8);
            if (botFakeUserData.games_won == botFakeUserData.games_played)
            {
                botFakeUserData.win_streak = botFakeUserData.games_won;
                botFakeUserData.best_win_streak = botFakeUserData.games_won;
            }

            if (botFakeUserData.best_win_streak > botFakeUserData.games_won)
            {
                botFakeUserData.best_win_streak = botFakeUserData.games_won;
            }
            else if (botFakeUserData.best_win_streak < botFakeUserData.win_streak)
            {
                botFakeUserData.best_win_streak = botFakeUserData.win_streak;
            }

            // When the two streaks cannot both fit in the wins they are merged, and a loser with
            // one loss in all its games gets every win as its best streak.
            if (botFakeUserData.win_streak != botFakeUserData.best_win_streak)
            {
                if (botFakeUserData.win_streak + botFakeUserData.best_win_streak > botFakeUserData.games_won)
                {
                    botFakeUserData.best_win_streak = botFakeUserData.win_streak;
                }

                if (!isBotWin && botFakeUserData.best_win_streak > 0)
                {
                    if (botFakeUserData.games_won == botFakeUserData.games_played - 1)
                    {
                        botFakeUserData.best_win_streak = botFakeUserData.games_won;
                    }
                }
            }

            // Default best-match score pair: 11 to 13 against 5 to 7.
            int bestAdBotWin = 10 + UnityEngine.Random.Range(1, 4);
            int bestAdBotLose = 4 + UnityEngine.Random.Range(1, 4);
            if (isPenalty)
            {
                // In penalties, when this match's margin exceeds the default one, the pair is
                // taken from this match's best hits, as it also is for a bot's first win.
                if (bestAdBotWin - bestAdBotLose < ingamePage.OpponentHits - ingamePage.PlayerHits)
                {
                    bestAdBotWin = ingamePage.OpponentHitsForBest;
                    bestAdBotLose = ingamePage.PlayerHitsForBest;
                }

                if (isBotWin && isPenalty)
                {
                    if (botFakeUserData.games_won == 1)
                    {
                        bestAdBotWin = ingamePage.OpponentHitsForBest;
                        bestAdBotLose = ingamePage.PlayerHitsForBest;
                    }
                }
            }

            // Best shots are at least 25 to 49, raised to 2.5 times average goals within 25–100.
            // Example: 225 goals over 45 games give 12.5, clamped to 25.
            int bestShotsBot = UnityEngine.Random.Range(25, 50);
            float goalsAvgBot = (float)botFakeUserData.goals_scored / (float)botFakeUserData.games_played;
            int expectedBestShots = Mathf.Clamp((int)(goalsAvgBot * 2.5f), 25, 100);
            int bestShots = Mathf.Max(bestShotsBot, expectedBestShots);

            // Outside penalties this match's opponent hits can raise best shots. A first game, or
            // a first win, takes best shots from this match when the bot won, and 0 otherwise.
            if (!isPenalty)
            {
                if (ingamePage == null)
                {
                    bestShots = 0;
                }
                if (ingamePage != null && ingamePage.OpponentHits > bestShots)
                {
                    bestShots = ingamePage.OpponentHits;
                }
                if (ingamePage != null && botFakeUserData.games_played == 1 || (botFakeUserData.games_won == 1 && isBotWin))
                {
                    bestShots = isBotWin ? ingamePage.OpponentHits : 0;
                }
            }

            // Best shots is left empty with no wins, with a zero value, or for a first win in
            // penalties.
            botFakeUserData.best_shots = (bestShots != 0 && botFakeUserData.games_won != 0 && !(botFakeUserData.games_won == 1 && isBotWin && isPenalty)) ? bestShots.ToString() : string.Empty;
            // The best-match pair is shown as "win-lose" except with no wins or in the listed
            // first-win cases.
            botFakeUserData.best_ad = (botFakeUserData.games_won == 1 && botFakeUserData.best_shots != string.Empty) || (botFakeUserData.games_won == 1 && isBotWin && !isPenalty) || botFakeUserData.games_won == 0 ? string.Empty : (bestAdBotWin + "-" + bestAdBotLose);

            // 1000 per win; when the bot won this match, that win counts at the tier prize
            // instead. Example: 22 wins and a 5000 prize give 21000 + 5000.
            ulong total_winnings = (ulong)(botFakeUserData.games_won * 1000);

            if (isBotWin)
            {
                total_winnings = (ulong)((botFakeUserData.games_won - 1) * 1000 + tierData.prize);
            }

            botFakeUserData.total_winnings = total_winnings;
        }

        uir.user_data = botFakeUserData;

        ServerConnection.Instance.UserInfoReceived(uir);
    }

    /// <summary>
    /// Linear search over the configured tiers; returns null when no stage name matches.
    /// </summary>
    private TierData GetTierDataFromStageName(string strStageName)
    {
        foreach (var pair in ConfigurationManager.Instance.tiersData)
        {
            if (pair.Value.stageName == strStageName)
            {
                return pair.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// Reports the end of a penalty shootout: the final outcome with the winner's id, the scores,
    /// and then the bot-match result with stars.
    /// </summary>
    private void SendEndMatchDelayed(bool playerWins, int playerHits, int oppHits, int playerHitsForBest, int oppHitsForBest)
    {
        shot_outcome so = new shot_outcome();
        so.type = shot_outcome.type_enum.end_of_match;
        so.winner_id = playerWins ? PlayerData.Instance.userData.id : Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer();
        so.shot_id = 0;
        so.shot_type = -1;
        so.final_opponent_points = oppHits;
        so.final_player_points = playerHits;
        ServerConnection.Instance.CurrentEndGameStatus.SetScores(playerHits, oppHits);
        ServerConnection.Instance.OpponentShotOutcome(so);

        game_ended ge = new game_ended();
        ge.type = game_ended.type_enum.normal;

        ServerConnection.Instance.RemovePendingMatch(ServerConnection.PendingMatch.Bot);

        int starsWon = 0;
        if (GameManager.isInCareerMode)
        {
            if (playerWins)
            {
                int hits = playerHits;
                // In penalty kicks, stars are computed from the opponent's hits.
                if (Soccer.GameplayManager.Get().GetStateData().gameType == Soccer.GameplayManager.GameType.PenaltyKicks)
                {
                    hits = oppHits;
                }
                starsWon = Soccer.GameplayManager.Get().checkStars(hits);
            }
            GameManager.Instance.CurrentCareerStageData.starsWon = starsWon;
        }
        else
        {
            // Outside career mode a win is worth one star.
            starsWon = playerWins ? 1 : 0;
        }

        ServerConnection.Instance.SendBotMatchEnded(starsWon, playerHits, oppHits, playerHitsForBest, oppHitsForBest, false, -1,
                                                    GameManager.isInCareerMode ? GameManager.Instance.CurrentCareerStageData.ID : -1);
    }

    /// <summary>
    /// Builds the generated opponent's game-starting data: identity, duration, tricks, tier
    /// metadata, ball, equipment, back writing, weather and positioning.
    /// </summary>
    private void SendGameStartingDelayed(bool isMultiplayerShots, bool isRematch)
    {
        game_starting gs = new game_starting();
        gs.opponent_id = Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer();
        gs.opponent_display_name = Manager<OtherUserDataStorage>.Get().GetOpponentDisplayName();
        gs.opponent_level = Manager<OtherUserDataStorage>.Get().GetOpponentLevel();
        // Only TargetRace gets a duration, the tier value times 1000; other modes send 0.
        gs.match_duration = isMultiplayerShots ? tierData.matchDuration * 1000 : 0;
        // The match's generator, which the bot's shots and dives draw from, is seeded anew for each match.
        gs.random_seed = UnityEngine.Random.Range(0, int.MaxValue);

        // Three tricks unless the tier's entry in the per-tier table can be read.
        int tricksCount = 3;
        if (tricksProperties.tricks_per_tier.Length >= GameManager.Instance.CurrentTierId)
        {
            tricksCount = tricksProperties.tricks_per_tier[GameManager.Instance.CurrentTierId - 1];
        }

        for (int i = 0; i < tricksCount; i++)
        {
            gs.tricks_list.Add(UnityEngine.Random.Range(1, tricksProperties.max_count));
        }

        game_metadata gm = new game_metadata();
        gm.eligible_for_leaderboard_winnings = true;
        gm.tier_id = GameManager.Instance.CurrentTierId;
        gs.game_metadata = gm;

        // pc collects the ball and every slot's equipment, while pc2 collects the back writing for
        // the same slots.
        player_customization pc = new player_customization();
        pc.equipped_items.Clear();
        customization_info playerBall = new customization_info();
        playerBall.slot_id = (int)CharacterCustomizationManager.CustomizationTypes.BALL;
        // The bot's ball depends on the opponent level, a bot configuration for that level and the
        // AI skill.
        CustomizationBotConfiguration botConfiguration = Manager<CharacterCustomizationManager>.Get().FindBotConfiguration(CharacterFilterFlag.All, gs.opponent_level);
        playerBall.equipped_items = Manager<BallsManager>.Get().ChooseBallForBot(gs.opponent_level, botConfiguration, Soccer.GameplayManager.Get().GetStateData().otherPlayerAI.skillLevel).ToString();
        pc.equipped_items.Add(playerBall);

        player_customization pc2 = new player_customization();
        pc2.equipped_items.Clear();
        List<CharacterCustomizationHandler> playerSlotsIds = Manager<OpponentCustomizationDataManager>.Get().MyCharacters.GetAllCustomizationHandlers();
        // Each customization handler's slots get a random equipment set and a writing set for the
        // character in that slot, both chosen by opponent level.
        for (int i = 0; i < playerSlotsIds.Count; i++)
        {
            List<int> slots = Manager<OpponentCustomizationDataManager>.Get().MyCharacters.GetAllSlotsForCustomizationHandler(playerSlotsIds[i]);
            for (int j = 0; j < slots.Count; j++)
            {
                customization_info equipment = new customization_info();
                equipment.slot_id = slots[j];
                equipment.equipped_items = Manager<CharacterCustomizationManager>.Get().GenerateRandomEquipmentSetCSV(Manager<OpponentCustomizationDataManager>.Get().MyCharacters.GetCharacterForSlotId(slots[j]), gs.opponent_level, true);
                pc.equipped_items.Add(equipment);

                customization_info playerWriting = new customization_info();
                playerWriting.slot_id = slots[j];
                playerWriting.equipped_items = Manager<CharacterCustomizationManager>.Get().GenerateWritingSet(Manager<OpponentCustomizationDataManager>.Get().MyCharacters.GetCharacterForSlotId(slots[j]), gs.opponent_level);
                pc2.equipped_items.Add(playerWriting);
            }
        }

        gs.opponent_selected_slots = Manager<CharacterCustomizationManager>.Get().GenerateRandomActiveSlots(CharacterFilterFlag.All, gs.opponent_level);
        gs.opponent_customization = pc;
        gs.opponent_back_writing = pc2;
        // The opponent reports this client's own version id.
        gs.opponent_client_version = ConfigurationManager.Instance.GetClientVersionId(ServerConnection.CLIENT_VERSION).ToString();
        gs.game_metadata.weather_condition = weather;
        gs.position_pattern = positionType;
        ServerConnection.Instance.GameStartingReceived(gs, true);
    }

    /// <summary>
    /// Chooses who starts, sends the game-started message and opens the match for EndMatch.
    /// </summary>
    private void SendGameStartedDelayed(bool isMultiplayerShots)
    {
        game_started gstart = new game_started();

        // A roll from 0 to 99; a side starts when the roll is below its percentage.
        float perc = UnityEngine.Random.Range(0, 100000) % 100;

        if (firstMatchAfterTutorial)
        {
            gstart.starting_player_id = TurnManager.Instance.PlayerId;
        }
        else
        {
            // Creates the counters if a start arrives before any queue request.
            if (playerState == null)
                Reset();

            float percentage = 50;
            // On a losing streak the player starts with the stored 80% chance.
            if (PlayerData.Instance.userData.loss_streak > 0)
            {
                percentage = playerState.player_start_chance_streak;
            }
            else
            {
                // Otherwise the chance is 4 points per level above the opponent. Example: level 7
                // against 5 gives 8%, while equal or lower levels give 0 or less, so the opponent
                // always starts.
                int difficulty = PlayerData.Instance.userData.level - TurnManager.Instance.OpponentLevel;
                float difficultyBonus = 4f;
                float basePercentage = 0f;
                percentage = basePercentage + (difficulty * difficultyBonus);
            }

            gstart.starting_player_id = ((perc < percentage) ? TurnManager.Instance.PlayerId : Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer());
        }

        gstart.player_rtt = 0.0;
        gstart.opponent_rtt = 0.0;
        // Fixed 3000 countdown; round-trip times and server timestamp are sent as zero.
        gstart.countdown = 3000;
        gstart.turn_timeout = DeterminePlayerTurnTime();
        gstart.target_window = Soccer.Soccer.targetWindowTime;
        gstart.server_timestamp = (ulong)0;
        ServerConnection.Instance.GameStartedReceived(gstart);
        // Opens the match for EndMatch and allows turns to start again.
        matchOn = true;
        lastShot = false;
    }

    public void SetWeatherCondition(string newWeather)
    {
        weather = newWeather;
    }

    public void SetPositioningType(int value)
    {
        positionType = value;
    }

    public void ActivateBot(bool activate)
    {
        // The bot's player plays while its AI is enabled.
        Soccer.GameplayManager.Get().GetStateData().otherPlayerAI.enabled = activate;
    }

    /// <summary>
    /// Stops the blocked-bot check and sends a leave-game request through the connection.
    /// </summary>
    public void EndBotMatch()
    {
        ServerConnection.Instance.StopBotBlockedCheck();
        req message = new req();
        message.type = req.type_enum.leave_game_request;
        ServerConnection.Instance.SendRequest(message, false, true);
    }

    /// <summary>
    /// Called when match time runs out, possibly more than once. It stops the bot and turns, waits
    /// while any ball is still under physics until safeTimer passes, and then reports once, gated
    /// by matchOn.
    /// </summary>
    public void EndMatch()
    {
        Soccer.GameplayManager.StateData stateData = Soccer.GameplayManager.Get().GetStateData();

        if (!lastShot)
        {
            // The deadline is set only on the first call: 4.25 after now, or 2.5 for penalty kicks
            // and the goalkeeper mini game.
            safeTimer = TimeManager.Instance.MasterSource.TotalTime + 4.25f;
            if (stateData.gameType == Soccer.GameplayManager.GameType.PenaltyKicks ||
                (stateData.gameType == Soccer.GameplayManager.GameType.MiniGame && stateData.miniGameType == Soccer.GameplayManager.MiniGameType.Goalkeeper))
                safeTimer = TimeManager.Instance.MasterSource.TotalTime + 2.5f;
        }
        lastShot = true;
        ActivateBot(false);
        Soccer.Ball.BallPhysics currentBallPhysics = stateData.ballPhysics;
        ServerConnection.Instance.isTimeOut = true;
        // Inputs are disabled only while the player's ball is at rest.
        if (!currentBallPhysics.physicsEnabled)
        {
            stateData.playerInputs.DisableInputs();
        }
        // Once the deadline has passed, the match ends even with balls still moving.
        bool extremeSafeTimer = TimeManager.Instance.MasterSource.TotalTime > safeTimer;
        if (extremeSafeTimer == false)
        {
            if (currentBallPhysics.physicsEnabled || stateData.otherBallPhysics.physicsEnabled)
                return;
        }

        if (!matchOn)
        {
            return;
        }

        // This local tie flag shadows the field, which is set explicitly below.
        bool isExtraTime = ingamePage.PlayerHits == ingamePage.OpponentHits;
        if (isExtraTime)
        {
            matchOn = false;
            this.isExtraTime = true;
            shot_outcome so = new shot_outcome();
            so.type = shot_outcome.type_enum.end_of_regular_time;
            so.shot_id = 0;
            so.shot_type = -1;
            so.final_opponent_points = ingamePage.OpponentHits;
            so.final_player_points = ingamePage.PlayerHits;
            // Extra time begins 4000 after the current server timestamp; the coroutine reopens the
            // match at that moment.
            startExtraTime = PlayerData.Instance.currentServerUnixTimestamp + 4000;
            so.extra_time_start = (long)startExtraTime;
            ServerConnection.Instance.CurrentEndGameStatus.SetScores(ingamePage.PlayerHits, ingamePage.OpponentHits);
            ServerConnection.Instance.OpponentShotOutcome(so);

            StartCoroutine(SendExtraTimeDelayed());
        }
        else
        {
            matchOn = false;
            shot_outcome so = new shot_outcome();
            so.type = shot_outcome.type_enum.end_of_match;
            // Strictly greater; this branch is reached only without a tie.
            bool playerWins = ingamePage.PlayerHits > ingamePage.OpponentHits;
            so.winner_id = playerWins ? PlayerData.Instance.userData.id : Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer();
            so.shot_id = 0;
            so.shot_type = -1;
            so.final_opponent_points = ingamePage.OpponentHits;
            so.final_player_points = ingamePage.PlayerHits;
            ServerConnection.Instance.OpponentShotOutcome(so);

            game_ended ge = new game_ended();
            ge.type = game_ended.type_enum.normal;

            ServerConnection.Instance.RemovePendingMatch(ServerConnection.PendingMatch.Bot);

            int starsWon = 0;
            if (GameManager.isInCareerMode)
            {
                if (playerWins)
                {
                    // Here stars come from the player's hits in every game type.
                    starsWon = Soccer.GameplayManager.Get().checkStars(ingamePage.PlayerHits);
                }
                GameManager.Instance.CurrentCareerStageData.starsWon = starsWon;
            }
            else
            {
                starsWon = playerWins ? 1 : 0;
            }

            ServerConnection.Instance.SendBotMatchEnded(
                starsWon, ingamePage.PlayerHits, ingamePage.OpponentHits, ingamePage.PlayerHitsForBest, ingamePage.OpponentHitsForBest, false, -1,
                GameManager.isInCareerMode ? GameManager.Instance.CurrentCareerStageData.ID : -1);
        }
    }

    /// <summary>
    /// Decides whether a scoring report earns a lucky ball and updates that side's chance. Returns
    /// early without changing the chance after the tutorial, in practice, for tiers without lucky
    /// balls, or late in the turn.
    /// </summary>
    private bool DetermineLuckyBall(PlayerState currPlayerState, PlayerState currOpponentState)
    {
        if (firstMatchAfterTutorial)
        {
            return false;
        }

        bool isPractice = Soccer.GameplayManager.Get().GetStateData().isPractice;
        if (isPractice)
        {
            return false;
        }

        bool enabledForTier = tierData.luckyBallRate != Rate.None;
        if (!enabledForTier)
        {
            return false;
        }

        bool notInEndingTime = TurnManager.Instance.RemainingTime < LuckyBallProperties.end_margin;
        if (notInEndingTime)
        {
            return false;
        }

        // Example: at 10% a roll below 10 succeeds; the chance halves to 5 and the streak becomes
        // 1. The next call skips the roll, raises the chance to 7 and clears the streak. Each miss
        // adds 2 up to 12.
        bool isLuckyBall = false;
        if (currPlayerState.consecutiveLuckyBalls <= 0)
        {
            // The roll is taken modulo 100, giving 0 to 99.
            isLuckyBall = UnityEngine.Random.Range(0, 100000) % 100 < currPlayerState.lucky_ball_perc;
        }

        float newPerc = 0;
        if (isLuckyBall)
        {
            newPerc = currPlayerState.lucky_ball_perc * LuckyBallProperties.decrease_fact;
            currPlayerState.consecutiveLuckyBalls++;
        }
        else
        {
            newPerc = Mathf.Min(currPlayerState.lucky_ball_perc + LuckyBallProperties.increment_step, LuckyBallProperties.basic_percentage);
            currPlayerState.consecutiveLuckyBalls = 0;
        }
        currPlayerState.lucky_ball_perc = newPerc;
        return isLuckyBall;
    }

    /// <summary>
    /// Polls every 0.1 seconds until the server timestamp reaches startExtraTime, then reopens the
    /// match so turns and EndMatch work again.
    /// </summary>
    private IEnumerator SendExtraTimeDelayed()
    {
        while (PlayerData.Instance.currentServerUnixTimestamp < startExtraTime)
        {
            yield return new WaitForSeconds(0.1f);
        }

        matchOn = true;
        lastShot = false;
    }

    /// <summary>
    /// The tier's turn timeout multiplied by 1000.
    /// </summary>
    private int DeterminePlayerTurnTime()
    {
        return tierData.turnTimeout * 1000;
    }

    /// <summary>
    /// Decides a shootout. Before both sides reach the needed shot count, it ends when the gap
    /// exceeds the needed count minus the trailing side's shots. Afterwards it ends only when shot
    /// counts are equal and scores differ. Example: needed 5, 3–0 after 3 shots each gives a gap of
    /// 3 &gt; 2, so it ends; 2–1 gives 1 &gt; 2, so it continues.
    /// </summary>
    public bool CheckPenaltyEnd(OInt playerPoints, OInt playerShotsCount,OInt opponentPoints, OInt opponentShotsCount, OInt neededPointsToWin)
    {
        bool isEqualShots = (playerShotsCount == opponentShotsCount);
        bool enoughShotsTaken = ((playerShotsCount >= neededPointsToWin) && (opponentShotsCount >= neededPointsToWin));
        
        // Takes the shots of the side with fewer points; on equal points, the opponent's.
        int lowerShotsCount = playerPoints < opponentPoints ? playerShotsCount.Value : opponentShotsCount.Value;
        int difference = System.Math.Abs((playerPoints - opponentPoints).Value);
        bool differenceOverFlow = difference > neededPointsToWin - lowerShotsCount;
        bool playerHasMoreShotsToTake = (!enoughShotsTaken) && (differenceOverFlow);
        bool clearWinner = enoughShotsTaken && isEqualShots && (difference > 0);
        bool endGame = playerHasMoreShotsToTake || clearWinner;

        return endGame;
    }
}
