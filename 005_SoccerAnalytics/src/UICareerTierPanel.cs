/*
 * Career stage popup. Setup hands the stage to a UITierItem and marks the play button layout
 * dirty, and Update then sizes the button to span the on-screen distance between HigherPoint and
 * LowerPoint. Pressing play defers to the tier item for multi stages. For the first stage, it
 * records pre-game stage state on CareerManager, loads "Stage_02" and starts a minigame in
 * StartGamePlay. Closing clears the animator's "entering" flag, and Update then removes the panel
 * once the animator reaches PopupStart. At that point it either starts tier 1 gameplay when
 * goingToPlay is set, or steps the app state back.
 */
using UnityEngine;
using System.Collections;
using StateManagement;
using DALTETEC.Core;
using Soccer;

public class UICareerTierPanel : MonoBehaviour {

	public static Color firstColor = new Color(1, 1, 0);
	public static Color secondColor = new Color(54 / 255f, 215 / 255f, 1);
	public static Color thirdColor = new Color(1, 181 / 255f, 71 / 255f);

	/// <summary>
	/// Background tints for objective rows, applied by SetupObjectiveState according to completion.
	/// </summary>
	public static Color objectiveCompletedColor = new Color32(230, 77, 59, 255);
	public static Color objectiveUncompletedColor = new Color32(160, 45, 30, 255);

	public UnityEngine.UI.Text tfPlayButtonLabel;

	public UnityEngine.UI.Button btPlay;

	/// <summary>
	/// HigherPoint and LowerPoint are anchor transforms; the vertical screen distance between them
	/// sets the play button's height.
	/// </summary>
	[SerializeField]
	public Transform LowerPoint;

	[SerializeField]
	public Transform HigherPoint;

	public Animator anim;
	public Camera cam;
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	public UITierItem localTierItem;

	private CareerStageData internalStageData;

	private bool exiting;
	/// <summary>
	/// Set by Setup so that the next Update recomputes the play button layout exactly once.
	/// </summary>
	private bool dirtyLayout;
	/// <summary>
	/// When true at close, Update starts tier 1 gameplay instead of stepping the app state back.
	/// </summary>
	private bool goingToPlay;

	/// <summary>
	/// Shows the lit or unlit star of an objective row and tints its "bg_part" image to match.
	/// </summary>
	public void SetupObjectiveState(GameObject objective, bool completed)
	{
		objective.transform.Find("starOn").gameObject.SetActive(completed);
		objective.transform.Find("starOff").gameObject.SetActive(!completed);
		objective.transform.Find("starOn").gameObject.SetActive(completed);
		objective.transform.Find("bg_part").GetComponent<UnityEngine.UI.Image>().color = completed? objectiveCompletedColor : objectiveUncompletedColor;
	}

	public void Setup(CareerStageData careerStageData) {

		internalStageData = careerStageData;
		localTierItem.SetupForCareer(careerStageData);
		dirtyLayout = true;
		localTierItem.BtnsEnabled = true;
		tfPlayButtonLabel.text = LocalizationManager.Instance.GetLocaleString("menu_play");
	}

	/// <summary>
	/// Switches the app state to CareerTierPanel before running Setup, then plays the enter
	/// animation and clears exiting so input is accepted again.
	/// </summary>
	public void OnShow(CareerStageData stageData) {

		GameAudioManager.Instance.PlaySound("menu_panel");
		GameAudioManager.Instance.PlaySound("menu_congratulation_panel");

		AppStateManager.Get().ChangeState(State.CareerTierPanel);
		Setup(stageData);
		anim.Play("PopupStart");
		anim.SetBool("entering", true);
		exiting = false;
	}

	public void OnHide() {
	}

	public void OnBackButtonAction() {
		Signal_OnContinueRelease();
	}

	void OnForcedRemove() {
	}

	public void Signal_OnContinueRelease() {

		if (!UIRoot.IsInputValid)
			return;

		if (exiting)
			return;

		GameAudioManager.Instance.PlaySound ("menu_button_collect");
		
		ClosePopupInternal();
	}


	/// <summary>
	/// Unlike the continue button, this handler skips the input-validity and exiting checks;
	/// ClosePopupInternal still ignores it once exiting is set.
	/// </summary>
	public void Signal_OnBtCloseRelease() {
		GameAudioManager.Instance.PlaySound("click");
		
		ClosePopupInternal();
	}


	public void Signal_OnPlayCareerTierRelease() {
		if (!UIRoot.IsInputValid)
			return;

		CareerManager careerManager = CareerManager.Instance;
		careerManager.StageStarsBeforeGame = internalStageData.stars;
		if (internalStageData.stageType == CareerManager.CareerStageTypes.multi)
		{
			localTierItem.Signal_OnPressed ();
		}
		else if (internalStageData.stageType == CareerManager.CareerStageTypes.first)
		{
			UIRoot.Instance.RemoveCareerTierPanel();
			GameManager.Instance.CurrentCareerStageData = internalStageData;
			careerManager.StageStarsBeforeGame = internalStageData.stars;
			// The next stage counts as locked if this stage was never played or has no successor.
			// NextStageWas holds that successor's ID, or -1 when there is none.
			careerManager.NextStageWasLocked = !internalStageData.AlreadyPlayed() || (careerManager.GetNextStage(internalStageData) == null);
			if (careerManager.GetNextStage(internalStageData) != null)
			{
				careerManager.NextStageWas = careerManager.GetNextStage(internalStageData).ID;
			}
			else
			{
				careerManager.NextStageWas = -1;
			}

			// The offgame type is Practice, while the tier built in StartGamePlay uses the
			// MiniGame type.
			GameManager.Instance.GameplayTypeForOffgame = GameManager.GameplayTypes.Practice;
			UIFader.FadeToBlack (0, 0);
			GameManager.Instance.CurrentTierId = 1;
			// StartGamePlay is the load callback, so gameplay starts only after Stage_02 has
			// loaded.
			StageGraphicManager.Instance.LoadStage("Stage_02", true, true, true, StartGamePlay);
		}
	}

	void StartGamePlay()
	{
		GameManager.Instance.IsOffgame = false;
		TierData tier = new TierData ();
		tier.gameplayType = GameManager.GameplayTypes.MiniGame;
        ServerConnection.Instance.CurrentState = ClientState.Playing;

		bool sentMinigameData = false;

		if (sentMinigameData)
		{
			MiniGameData minigameData = MiniGameData.GetMinigameDataForKen ();
			tier.miniGameType = internalStageData.minigameData.minigameType;
			tier.miniGameData = minigameData;
			GameManager.Instance.StartGameplay (tier, 1);
			Manager<UIManager>.Get ().GoToPage ("IngamePage");
		}
		else
		{
			// The tier's minigame type and data come from the current stage; gameplay then starts
			// with tier id 1, and the UI moves to the in-game page.
			tier.miniGameType = internalStageData.minigameData.minigameType;
			tier.miniGameData = internalStageData.minigameData;

			MiniGameData minigameData = new MiniGameData ();
			minigameData.useTimeLimit = false;
			minigameData.useLifesLimit = true;
			minigameData.useFireRing = false;
			minigameData.useWaves = false;
			minigameData.useWall = false;
			minigameData.useMovingTargets = false;
			minigameData.randomAnimatedTargets = false;
			minigameData.lifesLimit = 3;
			minigameData.completeScore = 1;
			GameManager.Instance.StartGameplay (tier, 1);
			Manager<UIManager>.Get ().GoToPage ("IngamePage");
		}
	}

	/// <summary>
	/// Sets exiting at once so that input is ignored, but clears the entering flag only after delay
	/// seconds.
	/// </summary>
	IEnumerator ClosePopupInternalDelayed(float delay) {
		exiting = true;
		yield return new WaitForSeconds(delay);
		anim.SetBool("entering", false);
	}

	void ClosePopupInternal() {
		if (exiting)
			return;
		exiting = true;
		anim.SetBool("entering", false);
	}
	
	void Update() {
		if (exiting) {
			if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId) {
				UIRoot.Instance.RemoveCareerTierPanel();
				UICareer3DPage.canTap = true;

				if (goingToPlay)
				{
					// Uses the tiersData entry at index 1 and passes its own id as the next tier
					// id.
					TierData tier = ConfigurationManager.Instance.tiersData [1];
					GameManager.Instance.CurrentTierId = tier.id;
					UIMatchMakingPage.StageToLoad = tier.stageName;
					int nextTierId = tier.id;
					GameManager.Instance.StartGameplay (tier, nextTierId);
					goingToPlay = false;
				}
				else
				{
					AppStateManager.Get().Back (true, false, false);
				}
			}
		}

		// Moves the button to HigherPoint's world y, then sets its height to the screen-space
		// distance between the two points divided by the canvas scale factor. For example, points
		// 400 px and 100 px high on screen with a scale factor of 2 give a height of 150.
		if (dirtyLayout) {
			var rectTransform = btPlay.GetComponent<RectTransform>();
			rectTransform.position = new Vector3(rectTransform.position.x, HigherPoint.position.y, 0);
			var positionV = cam.WorldToScreenPoint(HigherPoint.position) / UIRoot.Instance.GetComponent<Canvas>().scaleFactor;
			var positionV2 = cam.WorldToScreenPoint(LowerPoint.position) / UIRoot.Instance.GetComponent<Canvas>().scaleFactor;
			var height = positionV.y - positionV2.y;
			rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, height);
			dirtyLayout = false;

			// The world-space assignment above sets world z to 0; this line makes the local z 0
			// instead.
			rectTransform.localPosition = new Vector3(rectTransform.localPosition.x, rectTransform.localPosition.y, 0);
		}
	}
}
