/*
 * Collects per-match statistics from gameplay callbacks and exposes them through read-only
 * properties: shots taken and received, saves, goals, target and wall hits, missed-save reasons,
 * replays and special moves. OnGameStart records the game type, tier and opponent, and most event
 * methods branch on that type, so it should run before events arrive. Clear resets the state
 * between matches. A special move reported by OnKicksSpecialMove stays in lastSpecialMove until an
 * outcome handler clears it, so received and saved shots can be tallied per move.
 */
using UnityEngine;
using System.Collections.Generic;
using static Soccer.Player.PlayerShots;
using Soccer.Goalkeeper;
using Soccer;

namespace SoccerAnalytics.EventsData {
public class MatchData {
    public enum EndReason {
        NormalEnd = 0,
        OpponentDisconnected,
        BotEnd,
        Aborted,
    }

    /// <summary>
    /// These are the cutoffs for counting received and saved shots as high or low power.
    /// </summary>
    private const float POWER_HI = 0.85f;
    private const float POWER_LOW = 0.20f;
    
    private GameplayManager.GameType type;
    private int tierId;
    private string matchId = string.Empty;
    private string botMotivation = string.Empty;
    private bool isBotMatch = false;
    private bool isFakeAvatarMatch = false;
    private bool playerIsMale = true;

    private int totalShots = 0;
    private int totalShots_InsideGoalArea = 0;
    private int targetHits = 0;
    private int targetMisses = 0;
    private int wallHits = 0;
    private int failedShots = 0;
    private int totalReceivedShots = 0;
    private int totalReceivedShots_HiPower = 0;
    private int totalReceivedShots_LowPower = 0;
    private int savedShots = 0;
    private int savedShots_HiPower = 0;
    private int savedShots_LowPower = 0;
    private int missedSaves_TooEarly = 0;
    private int missedSaves_TooLate = 0;
    private int missedSaves_WrongAltitude = 0;
    private int missedSaves_WrongDirection = 0;
    private int goalsScored = 0;
    private float sumShotsPower = 0f;
    private int triggeredReplays = 0;

    /// <summary>
    /// The special move of the shot in progress, stored as an int. The value -1 means none, and
    /// HasValidLastMove accepts only values above zero.
    /// </summary>
    private int lastSpecialMove = -1;
    private Dictionary<Soccer.Soccer.specialMoves, int> receivedShotsByMove = new Dictionary<Soccer.Soccer.specialMoves, int>();
    private Dictionary<Soccer.Soccer.specialMoves, int> savedShotsByMove = new Dictionary<Soccer.Soccer.specialMoves, int>();

    private EndReason endReason;
    private string opponentId = string.Empty;

    public MatchData() {

    }

    private bool ShotIsInsideGoalArea(ShotData shotData) {
        // x is checked on both sides of zero, up to half of 7.32 each way. y has only an upper bound, so
        // any height up to 2.44 passes.
        bool xOK = Mathf.Abs(shotData.finalTarget.x) <= GameplayManager.GoalHalfWidth;
        bool yOK = shotData.finalTarget.y <= GameplayManager.GoalHeight;

        return xOK && yOK;
    }

    public GameplayManager.GameType GameType => this.type;

    private bool HasValidLastMove() {
        return lastSpecialMove > 0;
    }

    private Soccer.Soccer.specialMoves LastMove() {
        return (Soccer.Soccer.specialMoves) lastSpecialMove;
    }

    /// <summary>
    /// On first use the move is added with 1, and later calls increment it. Moves that were never
    /// seen have no entry, which is why the getters below fall back to 0.
    /// </summary>
    private static void AddOneShot(Dictionary<Soccer.Soccer.specialMoves, int> shotsByMoveDictionary, Soccer.Soccer.specialMoves move) {
        if(!shotsByMoveDictionary.ContainsKey(move)) {
            shotsByMoveDictionary.Add(move, 1);
        } else {
            shotsByMoveDictionary[move]++;
        }
    }
    
    public void OnBotMatchStart(string motivation, string matchId) {
        botMotivation = motivation;
        this.matchId = matchId;
    }

    public void OnGameStart(GameplayManager.GameType type, TierData tierData, GameplayManager.GameStartFlags gameStartFlags, string opponentId) {
        this.type = type;
        this.tierId = tierData.id;

        // The Bot bit is tested through a mask, so other flags set alongside it do not change the
        // result.
        isBotMatch = (GameplayManager.GameStartFlags.Bot == (gameStartFlags & GameplayManager.GameStartFlags.Bot));
        // The fake-avatar and gender lookups read the other managers' state at the moment the game
        // starts.
        isFakeAvatarMatch = GetOpponentHasFakeAvatar();
        this.opponentId = opponentId;
        playerIsMale = GetPlayerIsMale();
    }

    /// <summary>
    /// Returns false when either the other-user storage or its current opponent is absent.
    /// </summary>
    private static bool GetOpponentHasFakeAvatar() {
        var otherUsersManager = Manager<OtherUserDataStorage>.Get();
        if(otherUsersManager == null) {
            return false;
        }

        OtherUserRepresentation currentOpponent = otherUsersManager.GetCurrentOpponent();

        if(currentOpponent == null) {
            return false;
        }

        return currentOpponent.HasFakeAvatar;
    }

    private static bool GetPlayerIsMale() {
        soccer.PlayerCustomizationDataManager playerCustomizationDataManager = Manager<soccer.PlayerCustomizationDataManager>.Get();
        CharacterFilterFlag currentGender = playerCustomizationDataManager.GetActiveGender();
        return currentGender == CharacterFilterFlag.Male;
    }

    public void Clear() {
        matchId = string.Empty;
        opponentId = string.Empty;

        // Type and tier are set to -1 as the cleared state until OnGameStart runs again.
        type = (GameplayManager.GameType) (-1);
        tierId = -1;
        isBotMatch = false;
        isFakeAvatarMatch = false;
        playerIsMale = true;

        totalShots = 0;
        totalShots_InsideGoalArea = 0;
        targetHits = 0;
        targetMisses = 0;
        wallHits = 0;
        failedShots = 0;
        totalReceivedShots = 0;
        totalReceivedShots_HiPower = 0;
        totalReceivedShots_LowPower = 0;
        savedShots = 0;
        savedShots_HiPower = 0;
        savedShots_LowPower = 0;
        missedSaves_TooEarly = 0;
        missedSaves_TooLate = 0;
        missedSaves_WrongAltitude = 0;
        missedSaves_WrongDirection = 0;
        goalsScored = 0;
        lastSpecialMove = -1;
        receivedShotsByMove.Clear();
        savedShotsByMove.Clear();
        sumShotsPower = 0f;
        triggeredReplays = 0;
        botMotivation = string.Empty;
        endReason = EndReason.NormalEnd;
    }

    public void OnShot(bool isPlayer, ShotData shotData) {
        // In penalty kicks, an opponent shot that GoalkeeperBehaviour judges very far out is
        // dropped entirely. It counts neither as received nor against any move.
        if (this.type == GameplayManager.GameType.PenaltyKicks && GoalkeeperBehaviour.ShotIsVeryOut(shotData, true, 0f) && !isPlayer) {
            return;
        }
        
        if (isPlayer) {
            totalShots++;
            // The strengths are summed so that AvgShotPower can divide by totalShots.
            sumShotsPower += shotData.strength;

            if (ShotIsInsideGoalArea(shotData)) {
                totalShots_InsideGoalArea++;
            }
        } else {
            float strength = shotData.strength;
            totalReceivedShots++;

            // A strength of 0.9 counts as high, 0.1 as low, and 0.5 only in totalReceivedShots.
            if (strength >= POWER_HI) {
                totalReceivedShots_HiPower++;
            } else if (strength <= POWER_LOW) {
                totalReceivedShots_LowPower++;
            } else {
                
            }

            // The shot is credited to the move recorded before it. The move is not cleared here,
            // so it stays until an outcome handler resets it.
            AddReceivedShotWithMove();
        }
    }

    private void AddReceivedShotWithMove() {
        if (HasValidLastMove()) {
            AddOneShot(receivedShotsByMove, LastMove());
        }
    }

    /// <summary>
    /// Only the player's saves in penalty kicks are counted; in any other case nothing changes and
    /// lastSpecialMove is kept.
    /// </summary>
    public void OnShotSaved(bool isPlayer, float strength) {
        if (isPlayer) {
            if (this.type == GameplayManager.GameType.PenaltyKicks) {
                savedShots++;

                if (strength >= POWER_HI) {
                    savedShots_HiPower++;
                } else if (strength <= POWER_LOW) {
                    savedShots_LowPower++;
                }

                // This must run before OnFreeKicksShotDone, because that call clears the move
                // being tallied.
                AddSavedShotWithMove();
                OnFreeKicksShotDone();
            }
        }
    }

    private void AddSavedShotWithMove() {
        if (HasValidLastMove()) {
            AddOneShot(savedShotsByMove, LastMove());
        }
    }

    private void OnFreeKicksShotDone() {
        lastSpecialMove = -1;
    }

    /// <summary>
    /// The pending move is cleared on every goal, but goalsScored rises only for the player in
    /// penalty kicks. OnKicksGoal, by contrast, counts player goals in any mode.
    /// </summary>
    public void OnGoal(bool isPlayer) {
        if (isPlayer) {
            if (this.type == GameplayManager.GameType.PenaltyKicks) {
                goalsScored++;
            }
        }
        OnFreeKicksShotDone();
    }

    public void OnTargetMiss() {
        // Target hits and misses are ignored in penalty kicks and counted in every other type.
        if (this.type != GameplayManager.GameType.PenaltyKicks) {
            targetMisses++;
        }
    }

    public void OnTargetHit() {
        if (this.type != GameplayManager.GameType.PenaltyKicks) {
            targetHits++;
        }
    }
    
    public void OnShotUnsaved() {
        if (this.type == GameplayManager.GameType.PenaltyKicks) {
        }
        OnFreeKicksShotDone();
    }

    public void OnWallHit() {
        wallHits++;
    }

    public void LogData(BallObj currentBallStats) {

    }
    
    public string MatchId => matchId;
    public bool IsBotMatch => isBotMatch;
    public bool IsFakeAvatarMatch => isFakeAvatarMatch;
    public bool PlayerIsMale => playerIsMale;
    /// <summary>
    /// Returns 0 when there are no shots, avoiding a division by zero; for example, powers 0.6 and
    /// 0.8 give 0.7.
    /// </summary>
    public float AvgShotPower => totalShots > 0 ? sumShotsPower / totalShots : 0;
    public EndReason GetEndReason() => this.endReason;
    public string BotMotivation => botMotivation;
    public int ShotsReceived => totalReceivedShots;
    public int ShotsReceived_HiPower => totalReceivedShots_HiPower;
    public int ShotsReceived_LowPower => totalReceivedShots_LowPower;
    public int ShotsInsideGoalArea => totalShots_InsideGoalArea;
    public int GoalsScored => this.goalsScored;
    public int ShotsDone => this.totalShots;
    public int SavedShots => this.savedShots;
    public int SavedShotsHiPower => this.savedShots_HiPower;
    public int SavedShotsLowPower => this.savedShots_LowPower;
    public int MissedSaves_TooEarly => this.missedSaves_TooEarly;
    public int MissedSaves_TooLate => this.missedSaves_TooLate;
    public int MissedSaves_WrongAlitude => missedSaves_WrongAltitude;
    public int MissedSaves_WrongDirection => missedSaves_WrongDirection;
    public int TriggeredReplays => triggeredReplays;
    public int WallHits => this.wallHits;
    public int TargetHits => targetHits;
    public int TargetMisses => targetMisses;

    /// <summary>
    /// A move that was never recorded returns 0 instead of throwing.
    /// </summary>
    public int GetReceivedShotsByMove(Soccer.Soccer.specialMoves move) {
        if (receivedShotsByMove.ContainsKey(move)) {
            return receivedShotsByMove[move];
        }
        return 0;
    }

    public int GetSavedShotsByMove(Soccer.Soccer.specialMoves move) {
        if (savedShotsByMove.ContainsKey(move)) {
            return savedShotsByMove[move];
        }
        return 0;
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    [System.Diagnostics.Conditional("MC_DEBUG")]
    private static void Log(string logStr) {
    }

    //FreeKicks specifics
    public void OnTooEarly() {
        missedSaves_TooEarly++;
    }

    public void OnTooLate() {       
        missedSaves_TooLate++;
    }

    public void OnKicksSpecialMove(Soccer.Soccer.specialMoves specialMove) {
        // For none and strong_shot the method returns without touching the field. The previous
        // move stays in place, and these two are never tallied per move.
        if(specialMove == Soccer.Soccer.specialMoves.none || specialMove == Soccer.Soccer.specialMoves.strong_shot) {
            return;
        }
        lastSpecialMove = (int) specialMove;
    }

    /// <summary>
    /// Counts player goals whatever the game type, then clears the pending move.
    /// </summary>
    public void OnKicksGoal(bool isPlayer, float strength) {
        if(isPlayer) {
            goalsScored++;
        }
        OnFreeKicksShotDone();
    }

    /// <summary>
    /// Only clears the pending move; the miss itself is not counted.
    /// </summary>
    public void OnKicksMiss(bool isPlayer, ShotData shotData) {
        OnFreeKicksShotDone();
    }

    public void OnReplay() {
         this.triggeredReplays++;
    }

    public void OnKicksWrongDirection() {
        missedSaves_WrongDirection++;
    }

    public void OnKicksTooHigh() {
        missedSaves_WrongAltitude++;
    }

    /// <summary>
    /// Too high and too low both feed the same wrong-altitude count.
    /// </summary>
    public void OnKicksTooLow() {
        missedSaves_WrongAltitude++;
    }

    /// <summary>
    /// Every end type other than OPPONENT_DISCONNECTED maps to NormalEnd. The overload below can
    /// set any reason, including BotEnd and Aborted.
    /// </summary>
    public void SetEndReason(soccer.game_ended.type_enum endType) {
        endReason = EndReason.NormalEnd;
        if(endType == soccer.game_ended.type_enum.OPPONENT_DISCONNECTED) {
            endReason = EndReason.OpponentDisconnected;
        }
    }

    public void SetEndReason(EndReason reason) {
        endReason = reason;
    }

    /// <summary>
    /// A match id that is already set, for example by OnBotMatchStart, is kept; only an empty one
    /// is filled.
    /// </summary>
    public void OnMatchMakingEnd(string matchId) {
        if(string.IsNullOrEmpty(this.matchId)) {
            this.matchId = matchId;
        }
    }

    /// <summary>
    /// True for any type other than PenaltyKicks and Targets.
    /// </summary>
    public bool IsSpecialMatch() {
        return (type != GameplayManager.GameType.PenaltyKicks && type != GameplayManager.GameType.Targets);
    }
    

}
}
