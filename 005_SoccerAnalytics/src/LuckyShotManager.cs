/*
 * Runs a lucky-shot minigame. Server status comes in through SetConfigurationData or OnNewData,
 * and Setup then builds the stage, wall and target rings and plays the entry camera animation.
 * Each shot passes through OnShotStart, GetNewPosition, OnBallMoved, OnBallTouchedTarget,
 * OnShotEnded and OnResultResponse: the client picks a hit ring, sends its index to the server,
 * and the reply decides whether a prize is shown. Coroutines chain the camera moves, wait for the
 * server reply and for the reward to be collected, then reset the shot and reopen the enter popup.
 * SetConfigurationData must run before Setup, and Setup before any shot callback, because they
 * share activeRadiuses, lastHitIndex, alreadyWonItems and the public flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soccer;
using Soccer.Ball;
using Soccer.Cameras;
using Soccer.Wall;
using Soccer.Player;
using StateManagement;
using soccer;

public class LuckyShotManager : Manager<LuckyShotManager> {

	// Unlock luck shot for free shots with this value
	public static int LS_UNLOCK_LEVEL = 3;
	public static bool MainMoreComplexFlow = true;
	
	/// <summary>
	/// Serves two roles: the hole radius passed to SetHole on a hit, and the fade time and matching
	/// wait in seconds in CameraFinalAnimation.
	/// </summary>
	const float holeSize = 0.3f;
	// Prizes
	private int currentPrizeConfigurationId = -1;
	/// <summary>
	/// Prize configuration that was current when a free shot became available; -1 means none.
	/// GetPrizeData uses it to show the previous prize table until OnFlipAnimationSeen resets it.
	/// </summary>
	private int lastPrizeConfigurationId = -1;
	
	/// <summary>
	/// One target ring. The hit test compares the distance from the target centre with half of
	/// radius; index is also the prize slot, and collected marks a slot already won.
	/// </summary>
	public class CircleData {
		public float radius;
		public int index;
		public bool collected;
		public CircleData() {}

		/// <summary>
		/// Equality depends only on index, ignoring radius and collected; a null argument gives
		/// false.
		/// </summary>
		public override bool Equals(object obj) {
			CircleData circle = (CircleData)obj;
			if (circle == null)
				return false;
			return circle.index == index;
		}

		/// <summary>
		/// Hashes index alone so it agrees with Equals.
		/// </summary>
		public override int GetHashCode() {
			return index.GetHashCode();
		}
	}

	[Header("Target Settings")]
	[SerializeField] private LuckyShotTarget targetPrefab;

	[Header("Camera Animations Settings")]
	[SerializeField] private Vector3 positionInFrontOfGoalForCamera;
	[SerializeField] private Vector3 rotationInFrontOfGoalForCamera;

	/// <summary>
	/// All in seconds: the length of the blend from the goal view back to the start pose, then the
	/// pauses before and after it.
	/// </summary>
	[SerializeField] private float cameraTransitionDuration = 1.0f;
	[SerializeField] private float entryCameraAnimationInitialWaitDuration = 1.0f;
	[SerializeField] private float entryCameraAnimationFinalWaitDuration = 0.8f;

	// Object references
	private Transform targetPlaceholder;
	/// <summary>
	/// Instance of targetPrefab parented to targetPlaceholder. NewTarget creates it and ClearTarget
	/// destroys it, so it is null after quitting until the next setup.
	/// </summary>
	private LuckyShotTarget targetReference;

	// Configuration
	private LuckyShotData currentLuckyShotData;

	// Prize
	private LuckyShotPrize currentLuckyShotPrizeData;

	/// <summary>
	/// Assigned from outside; OnShotStart reads ShotWithOffset.finalTarget to predict whether the
	/// ball will land far from the target.
	/// </summary>
	public Soccer.Player.PlayerShots.ShotData ShotWithOffset { get; set; }
	public Soccer.Player.PlayerShots.ShotData ShotWithForce { get; set; }

	// References
	private GameplayManager gameplayManagerRef;
	private Transform mainCameraTransform;
	/// <summary>
	/// Gameplay camera pose and field of view, captured in Setup after StartGameplay; the entry
	/// animation ends on this pose.
	/// </summary>
	private Vector3 cameraStartPosition;
	private Vector3 cameraStartRotation;
	private float cameraStartFov;

	// Configuration data values
	private List<CircleData> activeRadiuses;
	private List<float> radiuses;
	private int currentSetupId;
	/// <summary>
	/// Seconds until the next free shot, counted from timeWhenReceivedData; GetRemainingTime
	/// subtracts the realtime elapsed since then.
	/// </summary>
	private long secsToNextFreeShot;
	/// <summary>
	/// One flag per prize slot from the server, 1 meaning won. OnResultResponse writes 1 at the hit
	/// index without waiting for new server data.
	/// </summary>
	private List<int> alreadyWonItems;
	/// <summary>
	/// True from RequestUpdate until SetConfigurationData receives non-null data. Both camera
	/// coroutines wait on it, for at most 10 seconds, before showing the enter popup, and Update
	/// checks it so it does not send repeated requests.
	/// </summary>
	private bool updateRequestRequested;
	private float timeWhenReceivedData;

	/// <summary>
	/// OnShotEnded clears responseResult and responseArrived, and OnResultResponse fills them.
	/// ProcessResult reports nothing until both are set.
	/// </summary>
	private minigame_response responseResult;
	private bool responseArrived;
	/// <summary>
	/// hasWonPrize first holds the client's guess from lastHitIndex and is then overwritten by the
	/// server result. rewardCollected stays false only while a won prize is waiting for
	/// OnPrizesCollected.
	/// </summary>
	private bool hasWonPrize;
	private bool rewardCollected;
	/// <summary>
	/// Compared with a squared distance, so 15 marks an aimed point farther than about 3.87 units
	/// from the target centre as going out.
	/// </summary>
	private float outThresholdSquared = 15f;

	// Hit Data
	private OInt lastHitIndex = -1;

	//flags read by ball phisics script
	public bool ChallengeOnGoing { get; private set; }
	/// <summary>
	/// Set on the first crossing of the target plane so each shot is evaluated once; OnShotStart
	/// resets it.
	/// </summary>
	public bool alreadyCollided;
	public bool ShotOnGoing;
	/// <summary>
	/// When true, GetNewPosition divides by 85% of WindAcceleration, so the blend toward the
	/// wind-offset path grows faster.
	/// </summary>
	public bool isFastShot;
	/// <summary>
	/// Camera up vector captured at shot start; GetCameraRotation projects its look direction onto
	/// the plane with this normal.
	/// </summary>
	private Vector3 planeNormal = Vector3.zero;
	
	// Velocities
	private Vector3 positionWithOffset;
	/// <summary>
	/// Two paths are integrated side by side, one with the wind offset and one without.
	/// GetNewPosition blends them, and previousPosition turns the blended point into a velocity.
	/// </summary>
	private Vector3 positionWithoutOffset;
	private Vector3 previousPosition;
	private Vector3 velocityWithOffset;
	private Vector3 velocityWithoutOffset;
	private Vector3 lastHitPosition;
	
	// Auxiliary
	private Vector3 previousBallPos = Vector3.zero;
	/// <summary>
	/// GetCameraRotation sets this to true once the outer ring's edges leave the viewport, and it
	/// keeps that value until OnShotEnded resets it.
	/// </summary>
	private bool useRotation = false;
	/// <summary>
	/// Set in OnShotStart when the aimed point is outside outThresholdSquared; it suppresses camera
	/// rotation for that shot.
	/// </summary>
	private bool willGoOut;
	/// <summary>
	/// Read from the general parameter enableGhostTrailLS in Setup; it controls whether the ghost
	/// line is shown again after the animations.
	/// </summary>
	private bool useGhost = true;
	
	// Flags:
	// Read by BallPhysics
	public bool HitGround;
	public bool HitPole;
	// Set by UITutorial
	private bool waitingForTutorialTap;

	// Script References
	private UnityEngine.Camera camRef;
	private GhostLineRenderer ghostLineRef;

	// Server/Client settings
	private bool clientServerDesync;
	/// <summary>
	/// Set on any server-confirmed win. If it is still false when QuitLuckyShot runs, a consolation
	/// request is sent. Setup resets it only when the setup id differs from the saved one.
	/// </summary>
	private bool winSomethingThisSession;
	/// <summary>
	/// False until SetConfigurationData gets non-null data; Setup aborts and Update does not poll
	/// without it.
	/// </summary>
	private bool hasDataFromServer;

	// Power up delta
	private float windPowerDelta;

	// Which wind/target should the game use
	private bool nextTimeSkipRotation = false;

	// PlayerPrefs constant keys
	private string PLAYER_PREF_CONFIGURATION_ID = "_ls_id";
	/// <summary>
	/// These suffixes are appended to the user id, so each account keeps its own saved setup id,
	/// tutorial flag and weather in PlayerPrefs.
	/// </summary>
	private string PLAYER_PREF_SEEN_TUTORIAL = "_ls_tutorial";
	private string PLAYER_PREF_WEATHER = "_ls_weather";
	
	/// <summary>
	/// Raised by OnNewData after the new status has been applied, so subscribers read updated
	/// values.
	/// </summary>
	public System.Action OnLuckyShotStatusUpdate;

	public UILuckyShotIngame LuckyShotIngamePageRef { get; private set; }

	/// <summary>
	/// NewWindValues writes both; the tutorial branch of CameraInitialAnimation also sets
	/// WindAcceleration earlier.
	/// </summary>
	public Vector3 WindDir { get; private set; }
	public float WindAcceleration { get; private set; }
	/// <summary>
	/// True when the server reported zero or fewer seconds to wait at the moment the data was
	/// received; only SetConfigurationData recomputes it.
	/// </summary>
	public bool FreeShotAvailable { get; private set; }
	public LuckyShotData CurrentLuckyShotData { get { return currentLuckyShotData; } }
	public WeatherManager.WeatherType CurrentWeather { get; private set; }
	/// <summary>
	/// Setup unlocks weather change for a new setup id, OnNewData unlocks it when a free shot is
	/// available, and SetWeather locks it.
	/// </summary>
	public bool CanChangeWeather { get; private set; }

	public void SetConfigurationData(lucky_shot lucky_shot_status) {
		
		// Null data only marks the manager as having no data and keeps all earlier values, so a
		// later Setup aborts.
		if (lucky_shot_status == null) {
			hasDataFromServer = false;
			return;
		}
		hasDataFromServer = true;
		updateRequestRequested = false;
		// A different setup id means a different layout, so the cached ghost trail from the old
		// one is dropped.
		if (currentSetupId != lucky_shot_status.setupId) {
			// If ghost is active and previous id differs, clear it to force a refresh
			if (ghostLineRef != null)
				ghostLineRef.ClearAndHide();
		}
		currentSetupId = lucky_shot_status.setupId;
		currentPrizeConfigurationId = lucky_shot_status.prizeId;
		secsToNextFreeShot = lucky_shot_status.secs_until_next_free_lucky_shot;
		// A copy, because OnResultResponse writes won slots into this list.
		alreadyWonItems = new List<int>(lucky_shot_status.already_won);
		windPowerDelta = (float)lucky_shot_status.delta_value;

		// Timestamp that GetRemainingTime measures from.
		timeWhenReceivedData = PluginsUtils.GetNativeRealtimeSinceStartup();

		// For example, secs_until_next_free_lucky_shot 0 makes a free shot available and records
		// the current prize id as the previous one; 120 leaves the previous id as it was.
		FreeShotAvailable = secsToNextFreeShot <= 0;
		if (FreeShotAvailable) {
			lastPrizeConfigurationId = currentPrizeConfigurationId;
		}
	}
	
	/// <summary>
	/// Needs SetConfigurationData to have run first. On missing data or an unknown setup id it
	/// calls QuitLuckyShot, which returns at once unless a challenge is running, and restores
	/// inputs.
	/// </summary>
	public void Setup() {
		// UI input stays off for the whole setup and is switched back on either on abort or once
		// the state change below has been made.
		UIRoot.InputsEnabled = false;
		
		// Found out if ghost line should be made active
		useGhost = ConfigurationManager.Instance.GetGeneralParameter("enableGhostTrailLS", true);

		// Check if is the ID for the current tutorial
		int playerSavedSetupId = PlayerPrefs.GetInt(PlayerData.Instance.userData.id + PLAYER_PREF_CONFIGURATION_ID, -1);
		// A new setup id resets the weather to Sunny and clears the session win flag. The same id
		// restores the weather saved by SetWeather and locks changing it.
		if (playerSavedSetupId != currentSetupId) {
			CanChangeWeather = true;
			winSomethingThisSession = false;
			CurrentWeather = WeatherManager.WeatherType.Sunny;
		} else {
			CanChangeWeather = false;
			int weatherId = PlayerPrefs.GetInt(PlayerData.Instance.userData.id + PLAYER_PREF_WEATHER, 0);
			CurrentWeather = (WeatherManager.WeatherType)weatherId;
		}

		camRef = CameraManager.Instance.cam;
		gameplayManagerRef = Manager<GameplayManager>.Get();
		mainCameraTransform = CameraManager.Instance.cam.transform;
		ghostLineRef = gameplayManagerRef.GetStateData().playerInputs.ghostLine;

		if (!hasDataFromServer) {
			Debug.LogError("Don't have data from server, aborting lucky shot");
			QuitLuckyShot();
			UIRoot.InputsEnabled = true;
			return;
   		}
		// The lookup returns a nullable struct; null means no configuration for this id.
		LuckyShotData? luckyShotData = ConfigurationManager.Instance.GetLuckyShotDataById(currentSetupId);
		if (luckyShotData != null) {
			currentLuckyShotData = (LuckyShotData)luckyShotData;
		} else {
			Debug.LogError("Didn't found lucky shot data for id " + currentSetupId);
			QuitLuckyShot();
			UIRoot.InputsEnabled = true;
			return;
		}

		UIFader.FadeToBlack(0f, 0);
		string stageName = ConfigurationManager.Instance.GetWeightedRandomSceneForStadium(currentSetupId, "Stage_02");
		StageGraphicManager.Instance.LoadStage("Stage_02", true, true, true);
		GameManager.Instance.IsOffgame = false;
		GameManager.Instance.CurrentTierId = 1;
		// Takes the first tier whose gameplay type is MiniGame in tiersData enumeration order, and
		// keeps tier 1 if there is none.
		foreach (var pair in ConfigurationManager.Instance.tiersData) {
			if (pair.Value.gameplayType == GameManager.GameplayTypes.MiniGame) {
				GameManager.Instance.CurrentTierId = pair.Value.id;
				break;
			}
		}
		// Mirrors what a Tutorial does
		ServerConnection.Instance.CurrentState = ClientState.Playing;
		
		// Mirrors what TutorialManager does when initializing
		TierData tierData = new TierData();
		tierData.gameplayType = GameManager.GameplayTypes.MiniGame;
		tierData.miniGameType = GameplayManager.MiniGameType.LuckyShot;

		// Found by tag once and then reused, since NewTarget parents every new target under it.
		if (targetPlaceholder == null)
			targetPlaceholder = GameObject.FindGameObjectWithTag("LuckyShotPlaceholder").transform;


		// Marks each prize slot with index i as collected when the server reports 1 for it.
		currentLuckyShotPrizeData = ConfigurationManager.Instance.GetLuckyShotPrizeById(currentPrizeConfigurationId);
		// Set Collected information
		
		for (int i = 0; i < alreadyWonItems.Count; i++)
			currentLuckyShotPrizeData.SetPrizeCollected(i, alreadyWonItems[i] == 1);

		// When the configuration has no radiuses, the list from an earlier setup is kept and
		// NewTarget builds from it.
		if (currentLuckyShotData.radiuses != null)
			radiuses = new List<float>(currentLuckyShotData.radiuses);
		else
			Debug.LogError("No radiuses defined!");
		tierData.stadiumId = currentLuckyShotData.stadiumId;
		
		// We need to force our player existence and position before calling GameplayManager.StartGameplay since it may start
		// interacting with the player in any given moment.
		SetupPlayer();

		GameManager.Instance.StartGameplay(tierData, 1);
		
		
		// Setup target AFTER GameManager.StartGameplay since stadium switching destroys the target.
		SetupWall();

		UIManager.Instance.GoToPage("LuckyShotIngame");
		LuckyShotIngamePageRef = UIManager.Instance.GetPage("LuckyShotIngame").GetComponent<UILuckyShotIngame>();
		
		// Runs after SetupWall and after the ingame page exists; it rebuilds activeRadiuses, which
		// AreTherePrizesAvailable below depends on.
		NewTarget();

		ChallengeOnGoing = true;
		GameManager.Instance.SetupForOffgame(false, false);
		gameplayManagerRef.GetStateData().playerInputs.DisableInputs();
		// Captured here, after StartGameplay has placed the gameplay camera, as the pose the entry
		// animation returns to.
		cameraStartPosition = mainCameraTransform.position;
		cameraStartRotation = mainCameraTransform.rotation.eulerAngles;
		cameraStartFov = CameraManager.Instance.cam.fieldOfView;
		Manager<AppStateManager>.Get().ChangeState(State.Ingame_LuckyShot, null);

		UIRoot.InputsEnabled = true;
				
		// If every ring is already collected, the camera animation and tutorial are skipped and
		// the enter popup opens directly.
		if (AreTherePrizesAvailable()) {
			StartCoroutine(CameraInitialAnimation());
		} else {
			ShowEnterPopup();
		}
		gameplayManagerRef.GetStateData().ballPhysics.OnChallengeStarting();
	}
		
	/// <summary>
	/// forShop keeps the ghost line visible, as the bag-opening path needs. forced skips navigating
	/// to MainPage and only stops music and sets up offgame mode. It does nothing when no challenge
	/// is running.
	/// </summary>
	public void QuitLuckyShot(bool forShop = false, bool forced = false) {
		
		if (!ChallengeOnGoing) return;
		// Stops the camera and result coroutines so none of them keeps driving the camera or
		// popups after teardown.
		StopAllCoroutines();

		ClearTarget();
		if (!forShop)
			ghostLineRef.Hide();

		gameplayManagerRef.GetStateData().ballPhysics.SetUnityPhysics(false);
		gameplayManagerRef.QuitGame(false);
		gameplayManagerRef.GetStateData().playerInputs.isTouchingUI = false;
		gameplayManagerRef.GetStateData().cameraManager.cam.enabled = false;
		gameplayManagerRef.GetStateData().ballPhysics.OnChallengeEnded();
		
		ChallengeOnGoing = false;
		ShotOnGoing = false;
		
		if (!forced) {
			GameManager.Instance.OnChangingToPage("MainPage", true);
			UIManager.Instance.GoToPage("MainPage");
		} else {
			GameAudioManager.Instance.StopMusic();
			GameManager.Instance.SetupForOffgame(true, false);
		}

		// A session that ends with no confirmed win asks the server for a consolation.
		if (!winSomethingThisSession)
			ServerConnection.Instance.SendLSConsolationRequest();
	}
	
	/// <summary>
	/// Applies the new status, unlocks weather when a free shot is available, notifies subscribers,
	/// then refreshes collected flags on the current prize table.
	/// </summary>
	public void OnNewData(lucky_shot newData) {
		SetConfigurationData(newData);

		if (FreeShotAvailable) {
			CanChangeWeather = true;
		}

		// Notify pages and other subscribers that the lucky shot status update was received
		if (OnLuckyShotStatusUpdate != null)
			OnLuckyShotStatusUpdate();

		currentLuckyShotPrizeData = ConfigurationManager.Instance.GetLuckyShotPrizeById(currentPrizeConfigurationId);
		// Set Collected information
		for (int i = 0; i < alreadyWonItems.Count; i++)
			currentLuckyShotPrizeData.SetPrizeCollected(i, alreadyWonItems[i] == 1);
	}
	
	/// <summary>
	/// Enables shooting and moves to PrepareShot; a windDirection of 0 shows as 0 degrees and
	/// anything else as 180.
	/// </summary>
	public void OnEnterChallenge() {
		gameplayManagerRef.GetStateData().playerInputs.EnableInputs();
		Manager<AppStateManager>.Get().ChangeState(State.Ingame_LuckyShot, "PrepareShot");

		int angle = (int)currentLuckyShotData.windDirection == 0 ? 0 : 180;
		LuckyShotIngamePageRef.UpdateWindUi(WindAcceleration, angle, false);
	}

	// Called by Ball Physics during shot simulation, this triggers when the ball crosses the target plane
	public void OnBallMoved(BallPhysics ballRef) {
		if (ShotOnGoing && !alreadyCollided) {
			Vector3 ballPosition = ballRef.transform.position;
			// Skips frames where the ball did not move, since the velocity would then be zero and
			// the time division meaningless.
			if (ballPosition != previousBallPos) {
				if (ballPosition.z < targetReference.transform.position.z) {

					Vector3 ballVelocity = (ballPosition - previousBallPos) / Time.deltaTime;
					float time = (targetReference.transform.position.z - ballPosition.z) / ballVelocity.z;
					Vector3 hitPosition = ballPosition + ballVelocity * time;
					OnBallTouchedTarget(hitPosition);
				}
			}
			// Updated only while a shot is running and before the hit; OnShotStart seeds it with
			// the start position.
			previousBallPos = ballPosition;
		}
	}

	/// <summary>
	/// Evaluated once per shot through alreadyCollided. Misses still store lastHitPosition, which
	/// OnShotEnded sends to the server.
	/// </summary>
	public void OnBallTouchedTarget(Vector3 hitPosition) {
		if (alreadyCollided)
			return;

		alreadyCollided = true;
		if (activeRadiuses.Count == 0) {
			Debug.LogError("Ball touched target with no active circle, odd :(");
			return;
		}
		// Finds the highest-index ring that is not yet collected; only that ring gets the extra
		// tolerance below. If all are collected it stays 0.
		int lastIndex = 0;
		for (int i = activeRadiuses.Count - 1; i >= 0; i--) {
			if (!activeRadiuses[i].collected) {
				lastIndex = i;
				break;
			}
		}

		// Putting the hit on the target plane makes the distance purely in x and y.
		hitPosition.z = targetReference.transform.position.z;
		// Keep dist between ball and border distance
		float dist = (targetReference.transform.position - hitPosition).magnitude;
		// The distance is shrunk by a fixed 0.0126 and clamped at zero, for example 0.5 becomes
		// 0.4874 and 0.01 becomes 0.
		dist -= 126e-4f; // Remove first hole size
		if (dist < 0)
			dist = 0;
		bool evaluate = false;
		// The first uncollected ring in list order whose bound contains dist wins. Example: radius
		// 0.4 gives a bound of 0.2, so dist 0.15 hits; if it is lastIndex the bound is 0.2 +
		// 0.1197 = 0.3197.
		for (int i = 0; i < activeRadiuses.Count; i++) {
			float diffAreaSum = 0f;
			// Sum a case if gap is big enough, only to the last element
			if (i == lastIndex)
				diffAreaSum = 1197e-4f;
			if (dist <= (activeRadiuses[i].radius/2+diffAreaSum) && !activeRadiuses[i].collected) {
				evaluate = true;
				lastHitIndex = activeRadiuses[i].index;
				break;
			}
		}
		lastHitPosition = hitPosition;
				
		if (evaluate) {
			if (ghostLineRef != null) {
				ghostLineRef.ClearAndHide();
			}
			GameAudioManager.Instance.PlaySound("lucky_shot_paper");
			// Hide wind UI
			LuckyShotIngamePageRef.HideWindUI();

			// Circles setup
			targetReference.SetHole(hitPosition, holeSize);
			BallPhysics ball = gameplayManagerRef.GetStateData().ballPhysics;
			// While stopEffectEnable is true, GetNewPosition returns null and skips integration;
			// the coroutine clears it after 0.1 s.
			ball.stopEffectEnable = true;
			StartCoroutine(StopEffectEnableDelayed(ball));
			// Move ball furter, a bit to the back
			Vector3 newPos = new Vector3(hitPosition.x, hitPosition.y, -19.80f);
			CameraManager.Instance.shake.RandomShake(0.185f, 4.0f, 0.45f);
			// Both simulated paths lose 30% of their speed at impact so the ball carries on more
			// slowly past the target.
			velocityWithoutOffset *= 0.7f;
			velocityWithOffset *= 0.7f;

			StartCoroutine(NoticeDelayed(0.1f));
		}
	}

	/// <summary>
	/// Ignored outside a challenge. It resets the per-shot flags, seeds all simulated positions
	/// with the start point and asks the server to start a minigame round.
	/// </summary>
	public void OnShotStart(Vector3 startPosition) {
		
		if (!ChallengeOnGoing)
			return;

		ghostLineRef.Hide();
		HitGround = false;
		HitPole = false;

		previousBallPos = startPosition;

		// Only x and y count: target at (0, 1) and aim at (3, 3) give 9 + 4 = 13, which is under
		// 15, so the shot is not flagged as going out.
		Vector3 target = ShotWithOffset.finalTarget;
		target.z = targetReference.transform.position.z;
		if ((targetReference.transform.position - target).sqrMagnitude > outThresholdSquared) {
			willGoOut = true;
		} else {
			willGoOut = false;
		}

		Manager<AppStateManager>.Get().ChangeState(State.Ingame_LuckyShot, "Waiting Result");
		
		positionWithOffset = positionWithoutOffset = previousPosition = startPosition;
		ShotOnGoing = true;
		alreadyCollided = false;
		// Stays -1 unless OnBallTouchedTarget finds a ring, which marks a miss everywhere else.
		lastHitIndex = -1;
		ServerConnection.Instance.SendMinigameRequest();
		planeNormal = CameraManager.Instance.transform.up;
		// Reset the skip rotation value
		nextTimeSkipRotation = false;
	}

	/// <summary>
	/// Executs when Ball is in at the landing spot during Lucky Shot.
	/// </summary>
	public void OnShotEnded() {
		// Disables input and starts the final camera sequence with the free-shot flag as it stands
		// now, so a later status update cannot change how this shot is handled.
		ghostLineRef.SetCachedData();
		gameplayManagerRef.GetStateData().playerInputs.DisableInputs();
		StartCoroutine(CameraFinalAnimation(1f, FreeShotAvailable));
		useRotation = false;

		responseResult = null;
		responseArrived = false;
		// Provisional guess from the client hit; OnResultResponse replaces it with the server
		// verdict.
		hasWonPrize = lastHitIndex.Value == -1 ? false : true;
		rewardCollected = !hasWonPrize;

		// The hit point is sent in the placeholder's local space; an x near zero is nudged by
		// 0.001.
		Vector3 targetLocalHitPosition = targetPlaceholder.InverseTransformPoint(lastHitPosition);
		// Avoid values of 0 by adding a small offset
		if (FloatExtensions.AlmostZero(targetLocalHitPosition.x))
			targetLocalHitPosition.x += 1e-3f;
		// Request result from the server
		ServerConnection.Instance.SendMinigameResult(lastHitIndex.Value, currentSetupId, targetLocalHitPosition.x, targetLocalHitPosition.y);
	}

	/// <summary>
	/// The server verdict overrides the client guess, and attempts_left updates the premium shots
	/// owned.
	/// </summary>
	public void OnResultResponse(minigame_response result) {
		clientServerDesync = false;
		responseArrived = true;
		responseResult = result;
		PlayerData.Instance.SetPremiumLuckyShotOwned((int)result.attempts_left);
		hasWonPrize = result.result == minigame_response.result_enum.SUCCESS;
		rewardCollected = !hasWonPrize;

		// Send achievement event
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add("wind", WindAcceleration);
		dict.Add("shotStrength", LuckyShotIngamePageRef.shotSpeed);
		dict.Add("freeShot", FreeShotAvailable ? 1 : 0);
		dict.Add("setupId", currentSetupId);

		if (hasWonPrize) {
			winSomethingThisSession = true;
			dict.Add("prize", lastHitIndex.Value);
			// Marks the slot won locally; lastHitIndex must be a valid index into alreadyWonItems
			// here.
			alreadyWonItems[lastHitIndex.Value] = 1;
			currentLuckyShotPrizeData = ConfigurationManager.Instance.GetLuckyShotPrizeById(currentPrizeConfigurationId);
			// Set Collected information
			for (int i = 0; i < alreadyWonItems.Count; i++)
				currentLuckyShotPrizeData.SetPrizeCollected(i, alreadyWonItems[i] == 1);

		} else {
			dict.Add("prize", -1);
			// The client saw a ring hit but the server refused, so the target gets rebuilt after
			// the shot.
			if (lastHitIndex != -1) {
				// Desync
				clientServerDesync = true;
			}
		}
		AchievementsManager.Instance.AchievementEvent<lucky_shot_event>(dict);

		//Send update
		if (FreeShotAvailable)
			RequestUpdate();
	}
	
	/// <summary>
	/// Closes the purchase popup and continues exactly as if the player had entered the challenge.
	/// </summary>
	public void OnLuckyShotPurchaseSuccessful() {
		UIManager.Instance.PopPopup();
		OnEnterChallenge();
	}

	/// <summary>
	/// Executed when the prize was collected after flip animation
	/// </summary>
	public void OnPrizesCollected(bool isBag, BagData.BagCategory bagCategory) {
				
		if (isBag && responseResult.items_won != null && responseResult.items_won.Count > 0) {
			var bagReward = new SpinAndWinBagReward();
			bagReward.products = new List<BagsProduct>();
			// Each won item becomes a bag product and is also added to the player's inventory
			// right away.
			foreach (var reward in responseResult.items_won) {
                BagsProduct p;
				p = new BagsProduct();
				p.id = reward.items_id;
				p.quantity = reward.quantity;
                p.duplicateId = reward.duplicate_id;

				p.setproductTypeById();
                // Manage user data
                PlayerData.Instance.UpdateProduct(p.id.ToString(), user_info_update.type_enum.INVENTORY, p.quantity);
				bagReward.products.Add(p);
			}
			bagReward.IsTimed = true;
			UIShopPopup.SelectedBagCategory = bagCategory;
			bagReward.bagCategory = bagCategory;
			// Open the bag automatically
				
				UIOpenBagPage.FromLuckyShot = true;
				UIOpenBagPage.LastLuckyShotBagReward = bagReward;
				UIOpenBagPage.SetOpenSingleBagMode();
				// QuitLuckyShot(true) keeps the ghost line and switches to MainPage, so the
				// OpenBagPage switch that follows is the page left shown.
				StopAllCoroutines();
				QuitLuckyShot(true);	
				UIManager.Instance.GoToPage("OpenBagPage");
				GameManager.Instance.OnChangingToPage("OpenBagPage", false);

		}
		if (hasWonPrize && !rewardCollected) {
			rewardCollected = true;
		}
	}
	
	/// <summary>
	/// After this, GetPrizeData and HasPreviousPrizeConfigurationId use only the current prize
	/// table.
	/// </summary>
	public void OnFlipAnimationSeen() {
		lastPrizeConfigurationId = -1;
	}
	
	public void SetInitialVelocityWithOffset(Vector3 vel) {
		velocityWithOffset = vel;
	}
	public void SetInitialVelocityWithoutOffset(Vector3 vel) {
		velocityWithoutOffset = vel;
	}	
	
	/// <summary>
	/// An empty ring list counts as no prizes.
	/// </summary>
	public bool AreTherePrizesAvailable() {
		for (int i = 0; i < activeRadiuses.Count; i++) {
			if (!activeRadiuses[i].collected)
				return true;
		}
		return false;
	}
	
	// Gets the remaining time since request for a free shot
	public float GetRemainingTime() {
		return secsToNextFreeShot - (PluginsUtils.GetNativeRealtimeSinceStartup() - timeWhenReceivedData);
	}

	/// <summary>
	/// With previousPrize and a stored previous id, it reads the older table and marks only the
	/// last hit slot as collected; otherwise it reads the current table.
	/// </summary>
	public PrizeData GetPrizeData(int prizeIndex, bool previousPrize = false) {
		if (previousPrize && lastPrizeConfigurationId != -1) {
			LuckyShotPrize previousPrizeData = ConfigurationManager.Instance.GetLuckyShotPrizeById(lastPrizeConfigurationId);
			
			// Set Collected information only for the last hit
			for (int i = 0; i < alreadyWonItems.Count; i++)
				previousPrizeData.SetPrizeCollected(i, lastHitIndex == i);
			
			return previousPrizeData.GetPrizeData(prizeIndex);
		} else {
			return currentLuckyShotPrizeData.GetPrizeData(prizeIndex);
		}
	}

	public bool HasPreviousPrizeConfigurationId() {
		return lastPrizeConfigurationId != -1;
	}

	/// <summary>
	/// Once either edge of the last ring in activeRadiuses leaves the viewport, the camera is
	/// turned toward the target, unless the shot is going out. The turn rate is 15 degrees per
	/// second scaled by shot progress. It returns false only when a second awkward-angle rotation
	/// is skipped.
	/// </summary>
	public bool GetCameraRotation(Transform camTransform) {
		Vector3 ballHoleDir = targetReference.transform.position;
		Vector3 leftHole = ballHoleDir + Vector3.left * activeRadiuses[activeRadiuses.Count - 1].radius/2;
		Vector3 rightHole = ballHoleDir + Vector3.right * activeRadiuses[activeRadiuses.Count - 1].radius/2;
		leftHole = camRef.WorldToViewportPoint(leftHole);
		rightHole = camRef.WorldToViewportPoint(rightHole);
		if (leftHole.x > 1f || leftHole.x < 0 || leftHole.y > 1f || leftHole.y < 0	
			||rightHole.x > 1f || rightHole.x < 0 || rightHole.y > 1f || rightHole.y < 0) {
			useRotation = true;
		}
		    
		if (useRotation && !willGoOut) {
			Vector3 forwardDir = (targetReference.transform.position - camTransform.position).normalized; 
			Vector3 dir = Vector3.ProjectOnPlane(forwardDir, planeNormal);

			// Fix for the weird rotation in certain angles since we don't have the desired shot angle
			float angle = Vector3.Angle(forwardDir, Vector3.left);
			if (angle <= 35f || angle >= 145f) {
				if (nextTimeSkipRotation) {
					return false;
				}
				nextTimeSkipRotation = true;
			}

			BallPhysics physicsArgument = gameplayManagerRef.GetStateData().ballPhysics;

			float ratio = 1f;
			if (physicsArgument.shotDuration > 0)
				ratio = Mathf.Clamp(physicsArgument.shotTime / physicsArgument.shotDuration, 0.0f, 1.0f);

			// Degrees per second turned into radians per frame: progress 0.5 gives 7.5°/s, about
			// 0.131 rad/s, or about 0.0022 rad per frame at 60 fps.
			float maxAngle = 15f * ratio * Mathf.PI/180f;
			maxAngle *= Time.deltaTime;
			if (maxAngle > 0) {
				camTransform.forward = Vector3.RotateTowards(camTransform.forward, dir, maxAngle, 1f);
			} 
		}
		return true;
	}

	/// <summary>
	/// Returns null when no challenge is running, the stop effect is active, or no shot is in
	/// flight; in the last case it only rewrites constAccel through the ref. During a shot it
	/// returns a blend of the two integrated paths and writes the matching velocity back.
	/// </summary>
	public Vector3? GetNewPosition(bool stopEffectEnable, Vector3 gravity, float timestep, ref Vector3 constAccel, ref Vector3 velocity, float flyingTime, float shotTime, float shotDuration, BallPhysics.Hit lastHit) {
		
		Vector3? newBallPosition = null;

		if (Manager<LuckyShotManager>.Get().ChallengeOnGoing && !stopEffectEnable) {
			
			
			velocityWithoutOffset += (gravity + constAccel) * timestep;
			
			positionWithoutOffset += velocityWithoutOffset * timestep;
			
			if (ShotOnGoing) {
				velocityWithOffset += (gravity + constAccel) * timestep;
				
				positionWithOffset += velocityWithOffset * timestep;
				
				// The blend weight is the gap between the paths divided by the wind. Example: a
				// gap of 0.5 with wind 2 gives 0.25, so the result is 25% offset path and 75%
				// plain path.
				float distToBegin = (positionWithOffset - positionWithoutOffset).magnitude;
				distToBegin /= isFastShot ? WindAcceleration * 0.85f : WindAcceleration;
				
				Vector3 newPosition = positionWithOffset * distToBegin + positionWithoutOffset * (1.0f - distToBegin);
				
				// The velocity handed back comes from consecutive blended positions, so it matches
				// the drawn path.
				velocity = (newPosition - previousPosition) / timestep;
				previousPosition = newPosition;
				
				newBallPosition = newPosition;
			} else {
				
				// Wind pull scaled by the squared flight time. Example: WindAcceleration 2 and
				// flyingTime 1 give (4.5 + 1.5) × 1.5 = 9 along WindDir.
				Vector3 constAccelWind = WindDir * (WindAcceleration * 2.25f + 1.5f) / (flyingTime * flyingTime) * 1.5f;
				
				Vector3 startAccel;
				// The shot's lateral force is added only when its x has the same sign as the wind;
				// Mathf.Sign treats 0 as positive.
				if(Mathf.Sign(lastHit.lastShotData.lateralForce.x) != Mathf.Sign(constAccelWind.x))
				{
					startAccel = constAccelWind;
				}
				else
				{
					startAccel = constAccelWind + lastHit.lastShotData.lateralForce;
				}
				
				Vector3 endAccel;
				// Direct shots, or time past the shot duration, use 15% of the wind. Otherwise it
				// blends from the lateral force toward startAccel by progress, halfway at
				// shotTime/shotDuration = 0.5.
				if (lastHit.lastShotData.directShot || shotTime > shotDuration)
				{
					endAccel = constAccelWind * 0.15f; // 15% offset
				}
				else
				{
					endAccel = Vector3.Lerp(lastHit.lastShotData.lateralForce, startAccel, shotTime / shotDuration);
				}
				
				constAccel = endAccel;
			}
		}
		return newBallPosition;
	}
	
	/// <summary>
	/// Saves the setup id with the weather, so a later Setup with the same id restores this weather
	/// and keeps it locked.
	/// </summary>
	public void SetWeather(WeatherManager.WeatherType weatherType) {
		CurrentWeather = weatherType;
		CanChangeWeather = false;
		PlayerPrefs.SetInt(PlayerData.Instance.userData.id + PLAYER_PREF_WEATHER, (int)weatherType);
		PlayerPrefs.SetInt(PlayerData.Instance.userData.id + PLAYER_PREF_CONFIGURATION_ID, this.currentSetupId);
	}
	
	/// <summary>
	/// Ends the tutorial wait loop and stores the flag, so the tutorial is not shown again for this
	/// user.
	/// </summary>
	public void SetTutorialSeen() {
		waitingForTutorialTap = false;
		PlayerPrefs.SetInt(PlayerData.Instance.userData.id + PLAYER_PREF_SEEN_TUTORIAL, 1);
	}


	/// <summary>
	/// Returns false while waiting for the reply and true once it has arrived, whether won or not;
	/// feedback is shown only on SUCCESS. Coins and balls share one call that differs by a flag,
	/// and inventory prizes show the product, or the timed bag when product_id is not positive.
	/// </summary>
	private bool ProcessResult() {
		if (!responseArrived || responseResult == null)
			return false;
		if (responseResult.result == minigame_response.result_enum.SUCCESS) {
			string title = LocalizationManager.Instance.GetLocaleString("prize_acquired_panel_title");
			string description = LocalizationManager.Instance.GetLocaleString("spin_prize_feedback_descr");

			if (responseResult.prize.type == user_info_update.type_enum.COINS) {
				LuckyShotIngamePageRef.ShowCurrencyBar();
				UIRoot.Instance.ShowAcquisitionFeedback(title, description, responseResult.prize.delta_amount, false, GetPrizeData(lastHitIndex.Value, HasPreviousPrizeConfigurationId()).iconId, true, true);
			}
			else if (responseResult.prize.type == user_info_update.type_enum.BALLS) {
				LuckyShotIngamePageRef.ShowCurrencyBar();
				UIRoot.Instance.ShowAcquisitionFeedback(title, description, responseResult.prize.delta_amount, true, GetPrizeData(lastHitIndex.Value, HasPreviousPrizeConfigurationId()).iconId, true, true);
			}
			else if (responseResult.prize.type == user_info_update.type_enum.INVENTORY || responseResult.prize.type == user_info_update.type_enum.INVENTORY_SUPERKICK) {

				if (responseResult.prize.product_id > 0) {
					UIRoot.Instance.ShowAcquisitionFeedback(title, description, responseResult.prize.product_id, false);
				} else {
					UIRoot.Instance.ShowAcquisitionFeedback(title, description, (int)responseResult.timed_bag_id, true);
				}
			}
		}
		return true;
	}
	
	private void ShowEnterPopup() {
		UIManager.Instance.PushPopup("LuckyShotEnterPopup");
		LuckyShotIngamePageRef.HideWindUI();
		Manager<AppStateManager>.Get().ChangeState(State.Ingame_LuckyShot, "EnterPopup");
	}

	/// <summary>
	/// Sets the flag first so Update and the coroutines see a request in flight.
	/// </summary>
	private void RequestUpdate() {
		updateRequestRequested = true;
		ServerConnection.Instance.SendMinigameUpdateRequest();
	}

	/// <summary>
	/// A windDirection of 0 gives angle 0 and WindDir (1, 0, 0); anything else gives 180 and (-1,
	/// 0, 0). The force is the configured power plus the server delta, for example 3 + 0.5 = 3.5,
	/// and it is mirrored into the UI and GameplayManager.
	/// </summary>
	private void NewWindValues(bool afterTutorial) {
		
		float angle = (int)currentLuckyShotData.windDirection == 0 ? 0f : 180f;
		float windForce = currentLuckyShotData.windPower + windPowerDelta;
		
		this.WindDir = Quaternion.Euler(0, 0, -angle) * Vector3.right;
		
		WindAcceleration = windForce;
		
		LuckyShotIngamePageRef.UpdateWindUi(WindAcceleration, (int)angle, afterTutorial);
		
		gameplayManagerRef.windAngle = angle;
		gameplayManagerRef.windForce = windForce;
	}

	/// <summary>
	/// Rebuilds rings from radiuses and marks slots whose alreadyWonItems value is 1 or more; slots
	/// missing from that list stay uncollected. The target is placed at local (targetPosX,
	/// targetPosY, 0) under the placeholder.
	/// </summary>
	private void NewTarget() {
		ClearTarget();

		activeRadiuses = new List<CircleData>();
		for (int i = 0; i < radiuses.Count; i++) {
			CircleData circle = new CircleData();
			circle.radius = radiuses[i];
			circle.index = i;
			activeRadiuses.Add(circle);
		}

		// Set collected ones
		for (int i = 0; i < activeRadiuses.Count; i++) {
			if (alreadyWonItems.Count > i && alreadyWonItems[i] >= 1)
				activeRadiuses[i].collected = true;
		}

		if (activeRadiuses != null && activeRadiuses.Count > 0) {
			targetReference = Instantiate(targetPrefab, targetPlaceholder);
			targetReference.Initialize(activeRadiuses);
			targetReference.transform.localPosition = new Vector3(currentLuckyShotData.targetPosX, currentLuckyShotData.targetPosY, 0);
		}
	}

	/// <summary>
	/// An empty wall configuration hides the wall; any positive speed makes it move.
	/// </summary>
	private void SetupWall() {
		if (currentLuckyShotData.wallConfiguration.Count > 0) {
			WallData wallData = new WallData();
			wallData.speed = currentLuckyShotData.wallSpeed;
			wallData.displacement = currentLuckyShotData.wallDisplacement;
			wallData.position = currentLuckyShotData.wallPosition;
			wallData.configuration = currentLuckyShotData.wallConfiguration;
			wallData.isMoving = currentLuckyShotData.wallSpeed > 0;
			wallData.allowDelimiters = false;

			Manager<WallManager>.Get().ShowWall(wallData);
		} else {
			Manager<WallManager>.Get().HideWall();
		}
	}

	private void ClearTarget() {
		if (targetReference != null) {
			Destroy(targetReference.gameObject);
			targetReference = null;
		}
	}

	private void SetupPlayer() {
		gameplayManagerRef.SetPlayerAtPosition(currentLuckyShotData.position);
		gameplayManagerRef.SetPlayerAtDistance(currentLuckyShotData.distance);
	}
	
	/// <summary>
	/// Stops if the target was destroyed during the delay, and shows nothing if the ring is already
	/// collected. Index 0 gets the perfect text; other rings get one of two texts, because
	/// Random.Range(0, 2) returns 0 or 1.
	/// </summary>
	private IEnumerator NoticeDelayed(float delay) {
		yield return new WaitForSeconds(delay);

		if (targetReference == null)
			yield break;

		if (lastHitIndex.Value != -1 && !activeRadiuses[lastHitIndex.Value].collected) {
			targetReference.TriggerEffect(lastHitPosition, lastHitIndex.Value);
			Vector3 noticePosition = targetReference.transform.position;
			Color color = targetReference.GetColorForIndex(lastHitIndex.Value);
			string targetNoticeText = string.Empty;
			if (lastHitIndex.Value == 0) {
				targetNoticeText = LocalizationManager.Instance.GetLocaleString("lucky_shot_perfect");
				GameAudioManager.Instance.PlaySound("lucky_shot_center");
			} else {
				int rand = UnityEngine.Random.Range(0, 2);
				
				if (rand == 0) {
					targetNoticeText = LocalizationManager.Instance.GetLocaleString("ui_flyer_lucky_shot_nice");
				} else {
					targetNoticeText = LocalizationManager.Instance.GetLocaleString("ui_flyer_lucky_shot_amazing");
				}
				GameAudioManager.Instance.PlaySound("lucky_shot_target");
			}
			GameAudioManager.Instance.PlayExultSound();
			targetReference.ShowNotice(targetNoticeText, lastHitIndex.Value, lastHitPosition, mainCameraTransform);
		}
	}

	private IEnumerator StopEffectEnableDelayed(BallPhysics ballRef) {
		yield return new WaitForSeconds(0.1f);
		ballRef.stopEffectEnable = false;
	}

	/// <summary>
	/// The tutorial appears only the first time, and only with a free shot available; it waits for
	/// SetTutorialSeen before the wind values are applied. Then the camera pauses, blends back to
	/// the gameplay pose, pauses again and waits for any status update.
	/// </summary>
	private IEnumerator CameraInitialAnimation() {
		bool showTutorial = PlayerPrefs.GetInt(PlayerData.Instance.userData.id + PLAYER_PREF_SEEN_TUTORIAL, 0) == 0 && FreeShotAvailable;

		CameraManager.Instance.SetState(CamStates.None);
		Manager<AppStateManager>.Get().ChangeState(State.Ingame_LuckyShot, "InitialCameraAnimation");
		
		// Force camera position, since level may differ a little
		mainCameraTransform.position = positionInFrontOfGoalForCamera;
		mainCameraTransform.rotation = Quaternion.Euler(rotationInFrontOfGoalForCamera);

		// Tutorial handles NewWindValues call
		if (showTutorial) {
			int angle = (int)currentLuckyShotData.windDirection == 0 ? 0 : 180;
			float windForce = currentLuckyShotData.windPower + windPowerDelta;

			WindAcceleration = windForce;
			LuckyShotIngamePageRef.SetUIForTutorial(WindAcceleration, angle);

			waitingForTutorialTap = true;
			while (waitingForTutorialTap) {
				yield return null;
			}
		}

		// Force UI and wind if wasn't changed due to tutorial
		NewWindValues(showTutorial);

		yield return new WaitForSeconds(entryCameraAnimationInitialWaitDuration);
		
		// The loop usually stops just short of t = duration, so the pose is set exactly
		// afterwards.
		for (float t = 0; t <= cameraTransitionDuration; t += Time.deltaTime) {
			mainCameraTransform.position = Vector3.Lerp(positionInFrontOfGoalForCamera, cameraStartPosition, t/cameraTransitionDuration);
			mainCameraTransform.rotation = Quaternion.Euler(Vector3.Lerp(rotationInFrontOfGoalForCamera, cameraStartRotation, t/cameraTransitionDuration));
			yield return null;
		}
		mainCameraTransform.position = cameraStartPosition;
		mainCameraTransform.rotation = Quaternion.Euler(cameraStartRotation);

		yield return new WaitForSeconds(entryCameraAnimationFinalWaitDuration);

		if (useGhost) {
			ghostLineRef.Show();
		}
		// Safeguard when showing popup on scene
		float timeGuard = 10;
		while (updateRequestRequested && timeGuard > 0) {
			timeGuard -= Time.deltaTime;
			yield return null;
		}
		if (timeGuard <= 0) {
			QuitLuckyShot();
			yield break;
		}
		ShowEnterPopup();
		CameraManager.Instance.SetState(CamStates.PrepareStriker);
	}
	
	/// <summary>
	/// Misses and collected-ring hits get the bad feedback right away; real hits wait 0.2 s.
	/// Outside a free shot, the hit ring is then marked collected locally. Won prizes block until
	/// the server reply, or about 8 s, and then until the reward is collected.
	/// </summary>
	private IEnumerator CameraFinalAnimation(float delay, bool wasFreeShot) {
		// If player failed, put feedback shortly after shot releasing
		if (lastHitIndex.Value == -1 || activeRadiuses[lastHitIndex.Value].collected) {
			LuckyShotIngamePageRef.StartFeedback(LocalizationManager.Instance.GetLocaleString("ui_flyer_lucky_shot_bad"), Color.black, new Color(0, 0, 0, 0), 0.4f);
			GameAudioManager.Instance.PlayGoalPostExultSoundFK();
		} else {
			// Otherwise, let a bit early to keep immersion
			yield return new WaitForSeconds(0.2f);
		}

		yield return new WaitForSeconds(delay);

		if (!wasFreeShot && lastHitIndex.Value != -1) {
			activeRadiuses[lastHitIndex.Value].collected = true;
			targetReference.MarkAsCollected(lastHitIndex.Value, activeRadiuses);
			GameAudioManager.Instance.PlaySound("lucky_circle_vanishes");
		}

		if (hasWonPrize) {

			float timeGuard = 0f;
			while (!ProcessResult() && timeGuard <= 8f) {
				timeGuard += Time.deltaTime;
				yield return null;
			}

			Manager<AppStateManager>.Get().ChangeState(State.Ingame_LuckyShot, "CollectPrize");
			bool hasReceivedReward = rewardCollected;
			// Holds the flow until OnPrizesCollected sets rewardCollected.
			while (!hasReceivedReward) {
				hasReceivedReward = rewardCollected;
				yield return null;
			}
			LuckyShotIngamePageRef.HideCurrencyBar();

			yield return new WaitForSeconds(1f);
		}

		Manager<AppStateManager>.Get().ChangeState(State.Ingame_LuckyShot, "CameraFinalAnimation");

		yield return new WaitForSeconds(0.25f);
		// Fades to black over holeSize seconds (0.3) and waits the same time, so the reset below
		// happens off screen.
		UIFader.FadeToBlack(holeSize, 0.0f);
		yield return new WaitForSeconds(holeSize);	
		
		// After a desync the rings are rebuilt from alreadyWonItems, undoing the local collected
		// mark.
		if (clientServerDesync)
			NewTarget();

		if (useGhost) {
			ghostLineRef.Show();
		}

		// Force restore, since we can't rely NewShotStates
		gameplayManagerRef.ForcePrepareShot();
		gameplayManagerRef.GetStateData().ballPhysics.SetUnityPhysics(false);
		CameraManager.Instance.SetState(CamStates.PrepareStriker);

		// Removes the hole punched by the last hit.
		if(targetReference)
			targetReference.SetHole(Vector3.zero, 0);

		UIFader.FadeToTransparent(0.25f, 0.0f);
		yield return new WaitForSeconds(0.35f);

		// Safeguard when showing popup on scene
		float timeGuardRequest = 10;
		while (updateRequestRequested && timeGuardRequest > 0) {
			timeGuardRequest -= Time.deltaTime;
			yield return null;
		}

		// Show info Must after request is sent and updated
		ShowEnterPopup();
	}
	
	/// <summary>
	/// Polls the free-shot timer. Once it runs out and no challenge is active, it requests fresh
	/// status; updateRequestRequested stops a repeat request until data arrives.
	/// </summary>
	void Update() {
		if (hasDataFromServer && !FreeShotAvailable && !updateRequestRequested && GetRemainingTime() < 0 && !ChallengeOnGoing) {
			// Ask for an update when there is no free shot
			RequestUpdate();
		}
	}
}
