using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Soccer.Ball;
using Soccer.Cameras;
using Soccer.Goalkeeper;
using Soccer.Player;
using Soccer.Targets;
using soccer;

namespace Soccer
{
    [AddComponentMenu("Soccer/GameplayManager")]
    public class GameplayManager : Manager<GameplayManager>
    {
        public enum GameType
        {
            Targets,
            PenaltyKicks,
            MiniGame
        }

        public enum MiniGameType
        {
            LuckyShot,
            Goalkeeper
        }

        [Flags]
        public enum GameStartFlags
        {
            Bot = 1
        }

        /// <summary>
        /// The match in play: its mode, its shared random generator and the scene objects of both
        /// players.
        /// </summary>
        [Serializable]
        public class StateData
        {
            public GameType gameType;
            public MiniGameType miniGameType;
            public bool isPractice;
            public bool aiEnabled;
            public PlayerShots.PositioningType positioningType;

            public int randomSeed;
            public System.Random universalRandom;

            public PlayerShots playerShots;
            public PlayerShots otherPlayerShots;
            public PlayerInputs playerInputs;
            public PlayerAI otherPlayerAI;
            public BallPhysics ballPhysics;
            public BallPhysics otherBallPhysics;
            public BallBonus ballBonus = new BallBonus();
            public BallBonus otherBallBonus = new BallBonus();
            public CameraManager cameraManager;
            public TargetsManager targetsManager;

            /// <summary>
            /// Server time, in milliseconds, at which play starts.
            /// </summary>
            public double gameStartTimestamp;

            /// <summary>
            /// Play starts waitTime seconds after the given server time in milliseconds. For
            /// example, 1000 and 2.5 give 3500.
            /// </summary>
            public void StartGameTimer(double serverTimestamp, float waitTime)
            {
                gameStartTimestamp = serverTimestamp + waitTime * 1000.0;
            }
        }

        /// <summary>
        /// The goal as the shooter sees it, in metres: x from its centre, y from the ground.
        /// </summary>
        public const float GoalHalfWidth = 3.66f;
        public const float GoalHeight = 2.44f;

        /// <summary>
        /// The screen the player swipes on: the ball near the bottom and the goal mouth above it.
        /// A swipe aims at the point of the goal where it ends.
        /// </summary>
        public static readonly Vector2 BallOnScreen = new Vector2(360f, 200f);
        public static readonly Rect GoalOnScreen = new Rect(110f, 800f, 500f, 200f);

        // The swipe speed, in screen heights a second, of the strongest shot.
        private const float StrongestSwipe = 3f;
        // Seconds the ball flies to the goal, for the softest and the strongest shot.
        private const float SoftestFlight = 1.2f;
        private const float StrongestFlight = 0.5f;
        // Targets hit to end the tutorial's shooting race.
        private const int TutorialTargets = 3;

        [SerializeField]
        private StateData stateData;

        public string nextGameWeather;
        public int opponentAppVersion;
        public float windAngle;
        public float windForce;

        private int playerPosition;
        private float playerDistance;

        // The page the match shows its score on, and whether a match or the tutorial is in play.
        private UIIngamePage ingamePage;
        private bool playing;
        // The player may swipe for this turn.
        private bool turnOpen;
        private bool[] touchSpeedVisible = new bool[2];
        // The turn's shot by the player, and whether it has reached the goal.
        private PlayerShots.ShotData playerShot;
        private bool playerShotLanded;
        // The bot's shot in a turn the player defends.
        private PlayerShots.ShotData opponentShot;
        // The last shot of each player this client played out, by player id.
        private Dictionary<string, PlayerShots.ShotData> lastShots = new Dictionary<string, PlayerShots.ShotData>();

        public bool ToTheBitterEndOngoing { get; private set; }

        public PlayerShots.ShotData LastShotOf(string playerId)
        {
            PlayerShots.ShotData shot = null;
            if (playerId != null)
                lastShots.TryGetValue(playerId, out shot);
            return shot;
        }

        public StateData GetStateData()
        {
            return stateData;
        }

        public void SetPlayerAtPosition(int position)
        {
            playerPosition = position;
        }

        public void SetPlayerAtDistance(float distance)
        {
            playerDistance = distance;
        }

        public void SessionStateReceived()
        {
        }

        public void OnDisconnected()
        {
            if (playing && GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Tutorial)
                SoccerAnalyticsEvents.Instance.OnTutorialMatchDisconnected();
            if (playing)
                StopPlay();
        }

        #region Match

        /// <summary>
        /// Play begins on the given page; the turns then come through GameManager.KeepRoles.
        /// </summary>
        public void StartMatch(UIIngamePage page, TierData tierData)
        {
            ingamePage = page;
            playing = true;
            // A mini game's shot is taken as soon as its inputs are on.
            turnOpen = stateData.gameType == GameType.MiniGame;
            ToTheBitterEndOngoing = false;
            stateData.aiEnabled = GameManager.BotEnabled;
            stateData.ballBonus.ResetParams();
            stateData.otherBallBonus.ResetParams();
            stateData.targetsManager.freeAllTarget(false);
            if (stateData.universalRandom == null)
                stateData.universalRandom = new System.Random(stateData.randomSeed);
            SoccerAnalyticsEvents.Instance.OnGameStart(stateData.gameType, GameManager.BotEnabled ? GameStartFlags.Bot : 0, tierData);
        }

        /// <summary>
        /// Sets up the turn for the player's role: a shot, or a save against the opponent's shot.
        /// </summary>
        public void StartTurn(bool newPosition)
        {
            if (!playing)
                return;

            playerShot = null;
            playerShotLanded = false;
            opponentShot = null;
            if (newPosition)
                RepositionPlayer();

            if (stateData.gameType == GameType.Targets)
                stateData.targetsManager.FillTargets(stateData.universalRandom);
            ingamePage.ShowTargets(stateData.targetsManager.GetActiveTargets());

            if (IsDefending() && stateData.aiEnabled)
                opponentShot = stateData.otherPlayerAI.ChooseShot(stateData.universalRandom);

            ingamePage.ShowTurnMessage(IsDefending() ? "ingame_save" : "ingame_your_shot");
            turnOpen = true;
            stateData.playerInputs.EnableInputs();
        }

        private bool IsDefending()
        {
            return stateData.gameType == GameType.PenaltyKicks && GameManager.Instance.PlayerAttackerDefenderRole == GameManager.AttackerDefenderRoleType.Defender;
        }

        // The shooter moves to the next spot of the match's pattern.
        private void RepositionPlayer()
        {
            playerPosition++;
            stateData.playerShots.ShotStartPosition = new Vector3(BallOnScreen.x, BallOnScreen.y, playerPosition);
        }

        /// <summary>
        /// The turn's time ran out: the shot not taken is a miss, and a keeper who did not dive
        /// stays in the middle of the goal.
        /// </summary>
        public void OnTurnTimeout()
        {
            if (!turnOpen)
                return;

            turnOpen = false;
            stateData.playerInputs.DisableInputs();
            if (IsDefending())
                Dive(new Vector3(0f, GoalHeight * 0.5f, 0f));
            else
            {
                PlayerShots.ShotData missed = new PlayerShots.ShotData();
                missed.finalTarget = new Vector3(0f, -1f, 0f);
                Shoot(missed);
            }
        }

        public void OnStartTouch()
        {
            if (turnOpen)
                ToggleTouchSpeed(true, false);
        }

        public void OnExecTouch(bool isGood)
        {
            // The speed meter shows 100 less the swipe's speed as a share of the strongest.
            if (touchSpeedVisible[0])
                stateData.playerShots.speedPercent = 100f - Mathf.Clamp01(stateData.playerInputs.GetCurrentTouchSpeed() / StrongestSwipe) * 100f;
        }

        public void OnEndTouch(bool isGood)
        {
            ToggleTouchSpeed(false, false);
            if (!turnOpen)
                return;

            // A swipe too short to be a shot is dropped; the player swipes again.
            if (!isGood)
            {
                if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Tutorial)
                    SoccerAnalyticsEvents.Instance.OnTutorialShootingRaceWrongShot();
                return;
            }

            turnOpen = false;
            stateData.playerInputs.DisableInputs();
            PlayerInputs.TouchData touch = stateData.playerInputs.lastTouch;
            if (IsDefending())
                Dive(AimPoint(touch.endPosition));
            else
            {
                PlayerShots.ShotData shot = new PlayerShots.ShotData();
                shot.finalTarget = AimPoint(touch.endPosition);
                shot.strength = Mathf.Clamp01(touch.length / Mathf.Max(touch.duration, 0.05f) / StrongestSwipe);
                shot.lateralForce = new Vector3(touch.lateralInput, 0f, 0f);
                shot.directShot = Mathf.Abs(touch.lateralInput) < 0.01f;
                Shoot(shot);
            }
        }

        /// <summary>
        /// The point of the goal plane a swipe ending at the screen point aims at.
        /// </summary>
        public static Vector3 AimPoint(Vector2 screenPoint)
        {
            return new Vector3((screenPoint.x - GoalOnScreen.center.x) / (GoalOnScreen.width * 0.5f) * GoalHalfWidth, (screenPoint.y - GoalOnScreen.yMin) / GoalOnScreen.height * GoalHeight, 0f);
        }

        public static bool IsOnTarget(PlayerShots.ShotData shot)
        {
            return Mathf.Abs(shot.finalTarget.x) <= GoalHalfWidth && shot.finalTarget.y >= 0f && shot.finalTarget.y <= GoalHeight;
        }

        /// <summary>
        /// The keeper who dived to the point reaches a cell of his grid each way, two for the
        /// softest shot.
        /// </summary>
        public static bool IsSaved(PlayerShots.ShotData shot, Vector3 dive)
        {
            float reach = 2f - Mathf.Clamp01(shot.strength);
            return Mathf.Abs(shot.finalTarget.x - dive.x) <= reach * GoalHalfWidth * 2f / (int)GKCellColumn.Count
                && Mathf.Abs(shot.finalTarget.y - dive.y) <= reach * GoalHeight / (int)GKCellRow.Count;
        }

        private void Shoot(PlayerShots.ShotData shot)
        {
            stateData.playerShots.RealSpeed = 60f + 70f * shot.strength;
            if (stateData.gameType == GameType.MiniGame)
            {
                StartCoroutine(LuckyShotFlight(shot));
                return;
            }

            playerShot = shot;
            lastShots[TurnManager.Instance.PlayerId] = shot;
            stateData.ballBonus.SetGoldBonus(stateData.ballBonus.futureGold);
            stateData.ballBonus.futureGold = false;
            SoccerAnalyticsEvents.Instance.OnMatchShot(true, shot);

            bool tutorial = GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Tutorial;
            if (!tutorial)
            {
                req taken = new req();
                taken.type = req.type_enum.shot_taken;
                taken.shot_taken_data = new shot_taken();
                taken.shot_taken_data.player_id = TurnManager.Instance.PlayerId;
                taken.shot_taken_data.fireball_active = stateData.ballBonus.thunderActive;
                taken.shot_taken_data.luckyball_active = stateData.ballBonus.goldActive;
                ServerConnection.Instance.SendRequest(taken, false, false);
            }

            StartCoroutine(PlayerShotFlight(shot));

            // The bot in goal dives as it reads the shot.
            if (stateData.gameType == GameType.PenaltyKicks && stateData.aiEnabled)
            {
                req plunge = new req();
                plunge.type = req.type_enum.opponent_plunge_event;
                plunge.goalkeeper_outcome_data = stateData.otherPlayerAI.ChooseDive(shot, stateData.universalRandom);
                ServerConnection.Instance.SendRequest(plunge, true, false);
            }
        }

        private IEnumerator PlayerShotFlight(PlayerShots.ShotData shot)
        {
            yield return StartCoroutine(Flight(stateData.ballPhysics, shot));
            playerShotLanded = true;
            if (stateData.gameType != GameType.PenaltyKicks)
                TargetShotLanded(shot);
        }

        private IEnumerator Flight(BallPhysics ball, PlayerShots.ShotData shot)
        {
            ball.physicsEnabled = true;
            ball.shotTime = 0f;
            ball.shotDuration = Mathf.Lerp(SoftestFlight, StrongestFlight, shot.strength);
            while (ball.shotTime < ball.shotDuration)
            {
                yield return null;
                ball.shotTime += TimeManager.deltaTime;
            }
            ball.physicsEnabled = false;
        }

        // A shot at the targets scores the points of the target it hits, twice with a gold ball.
        private void TargetShotLanded(PlayerShots.ShotData shot)
        {
            int points = IsOnTarget(shot) ? stateData.targetsManager.HitTarget(shot.finalTarget) : 0;
            if (stateData.ballBonus.goldActive)
                points *= 2;
            if (points > 0)
            {
                ingamePage.PlayerHits += points;
                ingamePage.PlayerHitsForBest += points;
                SoccerAnalyticsEvents.Instance.OnMatchTargetHit(true);
            }
            else
            {
                SoccerAnalyticsEvents.Instance.OnMatchTargetMiss(true);
            }
            ingamePage.UpdateTexts();
            ingamePage.ShowTurnMessage(points > 0 ? "ingame_target_hit" : "ingame_target_missed");
            ingamePage.ShowTargets(stateData.targetsManager.GetActiveTargets());

            if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Tutorial)
            {
                if (points == 0)
                    SoccerAnalyticsEvents.Instance.OnTutorialShootingRaceWrongShot();
                if (ingamePage.PlayerHits >= TutorialTargets)
                {
                    EndTutorialMatch();
                    return;
                }
            }
            else
            {
                ReportShot(points > 0, points, false);
            }
            ServerConnection.Instance.SendEndTurn(points > 0 ? GameManager.EndTurnReason.Score : GameManager.EndTurnReason.Out);

            if (FakeServer.Instance.isExtraTime && points > 0 && stateData.aiEnabled)
                FakeServer.Instance.EndMatch();
        }

        /// <summary>
        /// The opponent's keeper dived; the player's shot of the turn is judged against the dive
        /// once the ball gets there.
        /// </summary>
        public IEnumerator OnOpponentPlunge(goalkeeper_outcome data)
        {
            while (!playerShotLanded)
                yield return null;
            if (!playing || playerShot == null)
                yield break;

            PlayerShots.ShotData shot = playerShot;
            playerShot = null;
            bool goal = JudgePenalty(shot, new Vector3((float)data.target.x, (float)data.target.y, 0f), true);
            ServerConnection.Instance.SendEndTurn(goal ? GameManager.EndTurnReason.Score : GameManager.EndTurnReason.Out);
        }

        // A penalty judged against the keeper's dive: the shooter's score, the analytics, the page's
        // message and the report; true for a goal.
        private bool JudgePenalty(PlayerShots.ShotData shot, Vector3 dive, bool byPlayer)
        {
            bool onTarget = IsOnTarget(shot);
            bool saved = onTarget && IsSaved(shot, dive);
            bool goal = onTarget && !saved;
            if (goal)
            {
                if (byPlayer)
                {
                    ingamePage.PlayerHits++;
                    ingamePage.PlayerHitsForBest++;
                }
                else
                {
                    ingamePage.OpponentHits++;
                    ingamePage.OpponentHitsForBest++;
                    SoccerAnalyticsEvents.Instance.OnMatchShotUnSaved();
                }
                SoccerAnalyticsEvents.Instance.OnKicksGoal(byPlayer, shot.strength);
            }
            else if (saved)
            {
                SoccerAnalyticsEvents.Instance.OnMatchShotSaved(!byPlayer, shot.strength);
            }
            else
            {
                SoccerAnalyticsEvents.Instance.OnKicksMiss(byPlayer, shot);
            }
            ingamePage.UpdateTexts();
            ingamePage.ShowTurnMessage(!onTarget ? "ingame_shot_out" : saved ? (byPlayer ? "ingame_shot_saved" : "ingame_you_saved") : (byPlayer ? "ingame_goal" : "ingame_opponent_scored"));
            ReportShot(goal, goal ? 1 : 0, !byPlayer);
            return goal;
        }

        // The keeper dives to the point; against the bot its shot is played out here, against a
        // player the dive goes to the shooter's side, which judges the shot.
        private void Dive(Vector3 dive)
        {
            if (stateData.aiEnabled)
            {
                StartCoroutine(BotShotFlight(opponentShot, dive));
                return;
            }

            req plunge = new req();
            plunge.type = req.type_enum.opponent_plunge_event;
            plunge.goalkeeper_outcome_data = new goalkeeper_outcome();
            plunge.goalkeeper_outcome_data.target = ServerConnection.Instance.ConvertVectorForPB(dive);
            plunge.goalkeeper_outcome_data.player_id = TurnManager.Instance.PlayerId;
            ServerConnection.Instance.SendRequest(plunge, false, false);
            ingamePage.ShowTurnMessage("ingame_waiting_shot");
        }

        private IEnumerator BotShotFlight(PlayerShots.ShotData shot, Vector3 dive)
        {
            lastShots[Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer()] = shot;
            SoccerAnalyticsEvents.Instance.OnMatchShot(false, shot);
            yield return StartCoroutine(Flight(stateData.otherBallPhysics, shot));
            if (!playing)
                yield break;

            JudgePenalty(shot, dive, false);
        }

        /// <summary>
        /// The bot took a shot at the targets: it frees the ones it hit.
        /// </summary>
        public void OnBotTargetShot(bool hit)
        {
            if (!playing)
                return;

            if (hit)
            {
                stateData.targetsManager.freeRandomTarget(true);
                ingamePage.AddOpponentPoints(1);
                RepositionBot(1);
                ingamePage.ShowTargets(stateData.targetsManager.GetActiveTargets());
            }
            ReportShot(hit, hit ? 1 : 0, true);

            if (FakeServer.Instance.isExtraTime && hit)
                FakeServer.Instance.EndMatch();
        }

        // Tells the match's server (or the bot's) how the shot went: its points and the lucky ball.
        private void ReportShot(bool scored, int points, bool isBot)
        {
            shot_outcome outcome = new shot_outcome();
            outcome.type = shot_outcome.type_enum.SCORED_POSSESS;
            outcome.scoring_player_id = scored ? "1" : "0";
            outcome.total_points = points;

            req lucky = new req();
            lucky.type = req.type_enum.report_luckyshot_outcome_request;
            lucky.shot_outcome_data = outcome;
            ServerConnection.Instance.SendRequest(lucky, isBot, false);

            req report = new req();
            report.type = req.type_enum.report_shot_outcome_request;
            report.shot_outcome_data = outcome;
            ServerConnection.Instance.SendRequest(report, isBot, false);
        }

        public void OnOpponentLeaveReceived()
        {
            if (!playing)
                return;

            // The match is won by default; the server's game end follows with the results.
            ToTheBitterEndOngoing = true;
            StopPlay();
            ingamePage.ShowTurnMessage("ingame_opponent_left");
        }

        public void OnOpponentShot(shot_taken data)
        {
            if (!playing)
                return;

            SoccerAnalyticsEvents.Instance.OnMatchShot(false, new PlayerShots.ShotData());
            ingamePage.ShowTurnMessage("ingame_opponent_shot");
        }

        /// <summary>
        /// The opponent's shot scored, or the match ended.
        /// </summary>
        public void OnOpponentShotOutcome(shot_outcome outcome)
        {
            if (!playing)
                return;

            if (outcome.type == shot_outcome.type_enum.MATCH_ENDED)
            {
                StopPlay();
                return;
            }

            ingamePage.OpponentHits += Mathf.Max(1, outcome.total_points);
            ingamePage.OpponentHitsForBest += Mathf.Max(1, outcome.total_points);
            ingamePage.UpdateTexts();
            ingamePage.ShowTurnMessage("ingame_opponent_scored");
        }

        private void Update()
        {
            // Against the bot, the shooting race ends on the clock; the bot's match server judges it.
            if (playing && stateData.aiEnabled && stateData.gameType == GameType.Targets && GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace
                && TurnManager.Instance.MatchDuration > 0 && TurnManager.Instance.RemainingTime <= 0f && !FakeServer.Instance.isExtraTime)
            {
                FakeServer.Instance.EndMatch();
            }
        }

        public void ToggleTouchSpeed(bool visible, bool isOpponent)
        {
            touchSpeedVisible[isOpponent ? 1 : 0] = visible;
        }

        /// <summary>
        /// Career stars of a won match: in penalty kicks by the goals let in, otherwise by the
        /// points scored against the tier's points to win.
        /// </summary>
        public int checkStars(int points)
        {
            if (stateData.gameType == GameType.PenaltyKicks)
                return Mathf.Clamp(3 - points, 1, 3);

            TierData tierData;
            int pointsToWin = ConfigurationManager.Instance.tiersData.TryGetValue(GameManager.Instance.CurrentTierId, out tierData) ? Mathf.Max(1, tierData.pointsToWin) : 1;
            return Mathf.Clamp(points / pointsToWin + 1, 1, 3);
        }

        /// <summary>
        /// The bot moves back a distance for each point it scored.
        /// </summary>
        public void RepositionBot(int points)
        {
            LevelManager.Instance.MoveBack(GameManager.PlayerRole.Opponent, points);
        }

        /// <summary>
        /// A shot set up by a mini game outside a turn: the player may swipe once the mini game
        /// turns the inputs on.
        /// </summary>
        public void ForcePrepareShot()
        {
            playerShot = null;
            playerShotLanded = false;
            turnOpen = true;
        }

        private void EndTutorialMatch()
        {
            StopPlay();
            SoccerAnalyticsEvents.Instance.OnTutorialMatchWin();
            Manager<TutorialManager>.Get().OnStateDone();
            GameManager.Instance.OnChangingToPage("MainPage", true);
            UIManager.Instance.GoToPage("MainPage");
        }

        private void StopPlay()
        {
            playing = false;
            turnOpen = false;
            StopAllCoroutines();
            stateData.playerInputs.DisableInputs();
            FakeServer.Instance.ActivateBot(false);
            stateData.ballPhysics.physicsEnabled = false;
            stateData.otherBallPhysics.physicsEnabled = false;
        }

        /// <summary>
        /// Leaves the match in play. Against the bot the match ends as quit; against a player the
        /// server is told the player left. With showResults the results page shows the loss.
        /// </summary>
        public void QuitGame(bool showResults)
        {
            bool wasPlaying = playing;
            bool tutorial = GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Tutorial;
            StopPlay();
            if (wasPlaying && tutorial)
            {
                SoccerAnalyticsEvents.Instance.OnTutorialMatchQuit();
            }
            else if (wasPlaying && ServerConnection.Instance.CurrentState == ClientState.Playing && stateData.gameType != GameType.MiniGame)
            {
                SoccerAnalyticsEvents.Instance.OnMatchAborted();
                req leave = new req();
                leave.type = GameManager.BotEnabled ? req.type_enum.end_single_player_game_request : req.type_enum.leave_game_request;
                ServerConnection.Instance.SendRequest(leave, false, false);
                ServerConnection.Instance.CurrentEndGameStatus.SetMatchLost(ingamePage.PlayerHits, ingamePage.OpponentHits);
            }

            if (showResults && wasPlaying && !tutorial)
            {
                ShowResults();
                // The match was not played to its end: the one who left is offered no rematch.
                UIRoot.Instance.RewardPage.rematchButton.SetActive(false);
            }
            else
            {
                GameManager.Instance.OnChangingToPage("MainPage", true);
                UIManager.Instance.GoToPage("MainPage");
            }
        }

        /// <summary>
        /// The match's results are in: play stops and the results page shows them.
        /// </summary>
        public void ShowResults()
        {
            StopPlay();
            SoccerVideoAds.Instance.OnMatchPlayed();
            // A turn the server had started setting up is not played.
            ServerConnection.Instance.StopStartTurnReceivedDelayedCoroutine();
            UIRoot.Instance.RemoveWaitingMiniPanel();
            Manager<OtherUserDataStorage>.Get().MatchEnded();
            GameManager.Instance.OnChangingToPage("RewardPage", true);
            UIManager.Instance.GoToPage("RewardPage");
            UIRoot.Instance.RewardPage.SetupElements(true);
        }

        #endregion Match

        #region MiniGame

        /// <summary>
        /// The lucky shot's ball flies from the spot, the shooter's distance in front of the goal,
        /// to the point the swipe aimed at, carried sideways by the wind as long as it flies, and on
        /// through the target's plane; the lucky shot judges where it crossed.
        /// </summary>
        private IEnumerator LuckyShotFlight(PlayerShots.ShotData shot)
        {
            LuckyShotManager luckyShot = Manager<LuckyShotManager>.Get();
            BallPhysics ball = stateData.ballPhysics;
            ball.shotDuration = Mathf.Lerp(SoftestFlight, StrongestFlight, shot.strength);
            Vector3 start = new Vector3(0f, 0f, playerDistance);
            Vector3 end = shot.finalTarget + luckyShot.WindDir * (luckyShot.WindAcceleration * 0.5f * ball.shotDuration * ball.shotDuration);
            luckyShot.ShotWithOffset = new PlayerShots.ShotData();
            luckyShot.ShotWithOffset.finalTarget = end;
            luckyShot.ShotWithOffset.strength = shot.strength;
            luckyShot.ShotWithOffset.lateralForce = shot.lateralForce;
            luckyShot.ShotWithOffset.directShot = shot.directShot;
            luckyShot.LuckyShotIngamePageRef.SetTouchSpeed(stateData.playerShots);
            ball.transform.position = start;
            luckyShot.OnShotStart(start);

            ball.physicsEnabled = true;
            ball.shotTime = 0f;
            while (ball.shotTime < ball.shotDuration * 1.1f)
            {
                yield return null;
                ball.shotTime += TimeManager.deltaTime;
                ball.transform.position = start + (end - start) * (ball.shotTime / ball.shotDuration);
                luckyShot.OnBallMoved(ball);
            }
            ball.physicsEnabled = false;
            luckyShot.ShotOnGoing = false;
            luckyShot.OnShotEnded();
        }

        #endregion MiniGame
    }
}
