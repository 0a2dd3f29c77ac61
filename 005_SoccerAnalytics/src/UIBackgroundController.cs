/*
 * Drives the out-of-game menu backdrop through a state machine keyed by States. Awake registers
 * enter, exec and exit callbacks for each state, Start puts the machine in None, and LateUpdate
 * advances it every frame. Enter callbacks switch the background, bag background, hub elements and
 * logo on or off and start time-based fades, which the exec callbacks then move forward. Each fade
 * keeps one set of start-time, duration and start/end fields, so starting a new fade replaces the
 * one in progress. A separate coroutine animates a shader threshold when the background image
 * switches to the VIP tournament material.
 */
using System;
using System.Collections;
using DALTETEC.Core;
using UnityEngine;
using UnityEngine.UI;

public class UIBackgroundController : MonoBehaviour
{
	[Serializable]
	public enum States
	{
		None = 0,
		Offgame_MainPage = 1,
		Offgame_OtherPage = 2,
		Offgame_CustomizePage = 3,
		Offgame_OpenBagPage = 4,
		Offgame_HubPage = 5,
		Offgame_ChallengeTiersPage = 6,
		Offgame_CharacterPage = 7,
		Offgame_PlayWithFriendsPage = 8
	}

	/// <summary>
	/// Set in Awake to the most recently awakened instance.
	/// </summary>
	public static UIBackgroundController Instance = null;

	public GameObject background;

	public GameObject backgroundBags;

	public CanvasGroup logoCanvasGroup;

	public GameObject ScrollPlayerArea;

	public GameObject rewardElementsGO;

	public GameObject matchmakingElementsGO;

	public GameObject hubElementsGO;

	public Material standardMat;

	public Material vipTournamentMat;

	public Image bgImage;

	/// <summary>
	/// Filled in Awake from the background object; the color fade falls back to this group's alpha
	/// when background has no Image.
	/// </summary>
	private CanvasGroup backgroundCanvas;

	private Image backgroundImage;

	private FSMObject<UIBackgroundController, States> fsm;

	private Camera bgCamera;

	/// <summary>
	/// A value above zero marks a running fade; UpdateBgColorInterp sets it to -1 when the fade
	/// ends.
	/// </summary>
	private float interpBgColorStartTime = 0f;

	private float interpBgColorDuration = 0f;

	private Color interpBgColorStartValue;

	private Color interpBgColorFinalValue;

	private float interpLogoAlphaStartTime = 0f;

	private float interpLogoAlphaDuration = 0f;

	private float interpLogoAlphaStartValue = 0f;

	private float interpLogoAlphaFinalValue = 0f;

	/// <summary>
	/// Records whether the logo was active when the challenge tiers page was entered, so its exit
	/// can restore that.
	/// </summary>
	private bool logoWasActive;

	public States State
	{
		get
		{
			return fsm.State;
		}
		set
		{
			// Assigning the current state again is ignored, so it does not reach the state
			// machine.
			if (value != fsm.State)
			{
				fsm.State = value;
			}
		}
	}

	public void ResumeRendering()
	{
		// The camera is looked up lazily from this object's Canvas and cached; if the canvas has
		// no world camera, the call does nothing.
		if (bgCamera == null)
		{
			bgCamera = GetComponent<Canvas>().worldCamera;
		}
		if (bgCamera != null)
		{
			bgCamera.enabled = true;
		}
	}

	public void PauseRendering()
	{
		if (bgCamera == null)
		{
			bgCamera = GetComponent<Canvas>().worldCamera;
		}
		if (bgCamera != null)
		{
			bgCamera.enabled = false;
		}
	}

	public void DisableElementsForFPS()
	{
		background.SetActive(false);
		logoCanvasGroup.gameObject.SetActive(false);
	}

	public void ReEnableElementsForFPS()
	{
		background.SetActive(true);
		logoCanvasGroup.gameObject.SetActive(true);
	}

	public void ExitGameModeMenu()
	{
	}

	public void HideGameModeMenu()
	{
		UIRoot.InputsEnabled = true;
	}

	public void EnterGameModeMenu()
	{
		UIRoot.InputsEnabled = true;
	}

	public void Signal_OnSwipePlayerStart()
	{
	}

	public void Signal_OnSwipePlayerEnd()
	{
	}

	private void StartBgColorInterp(Color endColor, float duration)
	{
		interpBgColorStartTime = TimeManager.time;
		// Without an Image only alpha is faded, so the start value is black with the canvas
		// group's current alpha.
		if (backgroundImage == null)
		{
			interpBgColorStartValue = new Color(0f, 0f, 0f, backgroundCanvas.alpha);
		}
		else
		{
			interpBgColorStartValue = backgroundImage.color;
		}
		interpBgColorFinalValue = endColor;
		interpBgColorDuration = duration;
		// Applying the first step at once writes the starting value on the same frame the fade
		// begins.
		UpdateBgColorInterp();
	}

	private void UpdateBgColorInterp()
	{
		if (interpBgColorStartTime > 0f)
		{
			// Progress is elapsed time over duration, clamped to 0..1; e.g. a 0.5 s fade at 0.25 s
			// elapsed gives 0.5, so a 0-to-1 alpha sits at 0.5.
			float progress = Mathf.Clamp01((TimeManager.time - interpBgColorStartTime) / interpBgColorDuration);
			// Linear blend of every channel between the start and end colors.
			Color color = interpBgColorStartValue + (interpBgColorFinalValue - interpBgColorStartValue) * progress;
			if (backgroundImage == null)
			{
				backgroundCanvas.alpha = color.a;
			}
			else
			{
				backgroundImage.color = color;
			}
			if (progress >= 1f)
			{
				// Marking the fade finished stops further writes, so later calls leave the final
				// value untouched.
				interpBgColorStartTime = -1f;
			}
		}
	}

	private void StartLogoColorInterp(float endAlpha, float duration)
	{
		interpLogoAlphaStartTime = TimeManager.time;
		interpLogoAlphaStartValue = logoCanvasGroup.alpha;
		interpLogoAlphaFinalValue = endAlpha;
		interpLogoAlphaDuration = duration;
		UpdateLogoColorInterp();
	}

	private void UpdateLogoColorInterp()
	{
		if (interpLogoAlphaStartTime > 0f)
		{
			float progress = Mathf.Clamp01((TimeManager.time - interpLogoAlphaStartTime) / interpLogoAlphaDuration);
			logoCanvasGroup.alpha = interpLogoAlphaStartValue + (interpLogoAlphaFinalValue - interpLogoAlphaStartValue) * progress;
			// Clamped again so the logo alpha stays within 0..1 even if the end value given lies
			// outside it.
			logoCanvasGroup.alpha = Mathf.Clamp01(logoCanvasGroup.alpha);
			if (progress >= 1f)
			{
				interpLogoAlphaStartTime = -1f;
			}
		}
	}

	public void OnOffgameMainPageEnter(UIBackgroundController self, float fTime)
	{
		SetStandardMaterial();
		background.SetActive(true);
		logoCanvasGroup.gameObject.SetActive(true);
		// Fades the background to opaque white over half a second while the logo is shown at full
		// alpha at once.
		StartBgColorInterp(new Color(1f, 1f, 1f, 1f), 0.5f);
		logoCanvasGroup.alpha = 1f;
	}

	public void OnOffgameMainPageExec(UIBackgroundController self, float fTime)
	{
		UpdateBgColorInterp();
	}

	public void OnOffgameMainPageExit(UIBackgroundController self, float fTime)
	{
	}

	public void OnOffgameCustomizePageEnter(UIBackgroundController self, float fTime)
	{
		background.SetActive(true);
		logoCanvasGroup.gameObject.SetActive(true);
		StartBgColorInterp(new Color(1f, 1f, 1f, 1f), 0.5f);
		// A zero-length logo fade to alpha 0 hides the logo while its object stays active.
		StartLogoColorInterp(0f, 0f);
	}

	public void OnOffgameCustomizePageExec(UIBackgroundController self, float fTime)
	{
		UpdateBgColorInterp();
		UpdateLogoColorInterp();
	}

	public void OnOffgameCustomizePageExit(UIBackgroundController self, float fTime)
	{
	}

	public void OnOffgameOtherPageEnter(UIBackgroundController self, float fTime)
	{
		background.SetActive(true);
		logoCanvasGroup.gameObject.SetActive(true);
		StartBgColorInterp(new Color(1f, 1f, 1f, 1f), 0.5f);
		StartLogoColorInterp(0f, 0f);
	}

	public void OnOffgameOtherPageExec(UIBackgroundController self, float fTime)
	{
		UpdateBgColorInterp();
		UpdateLogoColorInterp();
	}

	public void OnOffgameOtherPageExit(UIBackgroundController self, float fTime)
	{
	}

	public void OnOffgameChallengeTiersPageEnter(UIBackgroundController self, float fTime)
	{
		// Captured before the logo is forced active, so the exit callback can return it to this
		// earlier state.
		logoWasActive = logoCanvasGroup.gameObject.activeInHierarchy;
		background.SetActive(true);
		logoCanvasGroup.gameObject.SetActive(true);
		logoCanvasGroup.alpha = 0f;
		StartBgColorInterp(new Color(1f, 1f, 1f, 1f), 0.5f);
		StartLogoColorInterp(0f, 0f);
	}

	public void OnOffgameChallengeTiersPageExec(UIBackgroundController self, float fTime)
	{
		UpdateBgColorInterp();
		UpdateLogoColorInterp();
	}

	public void OnOffgameChallengeTiersPageExit(UIBackgroundController self, float fTime)
	{
		logoCanvasGroup.gameObject.SetActive(logoWasActive);
	}

	public void OnOffgameOpenBagPageEnter(UIBackgroundController self, float fTime)
	{
		// The bag page swaps the normal background for the bag background; the exit callback swaps
		// them back.
		background.SetActive(false);
		backgroundBags.SetActive(true);
		logoCanvasGroup.gameObject.SetActive(true);
		logoCanvasGroup.alpha = 0f;
		StartBgColorInterp(new Color(1f, 1f, 1f, 1f), 0.5f);
		StartLogoColorInterp(0f, 0f);
	}

	public void OnOffgameOpenBagPageExec(UIBackgroundController self, float fTime)
	{
		UpdateBgColorInterp();
		UpdateLogoColorInterp();
	}

	public void OnOffgameOpenBagPageExit(UIBackgroundController self, float fTime)
	{
		backgroundBags.SetActive(false);
		background.SetActive(true);
	}

	public void OnOffgameHubPageEnter(UIBackgroundController self, float fTime)
	{
		hubElementsGO.SetActive(true);
		// The hub page shows the hub elements and hides the logo; on exit only the hub elements
		// are switched off again.
		logoCanvasGroup.gameObject.SetActive(false);
	}

	public void OnOffgameHubPageExec(UIBackgroundController self, float fTime)
	{
	}

	public void OnOffgameHubPageExit(UIBackgroundController self, float fTime)
	{
		hubElementsGO.SetActive(false);
	}

	public void OnPlayWithFriendsPageEnter(UIBackgroundController self, float fTime)
	{
	}

	public void OnPlayWithFriendsPageExec(UIBackgroundController self, float fTime)
	{
	}

	public void OnPlayWithFriendsPageExit(UIBackgroundController self, float fTime)
	{
	}

	/// <summary>
	/// Serves as the no-op exec and exit callback for the None state.
	/// </summary>
	private void VoidFun(UIBackgroundController self, float fTime)
	{
	}

	private void OnOffgameHideAllEnter(UIBackgroundController self, float fTime)
	{
		background.SetActive(false);
		logoCanvasGroup.gameObject.SetActive(false);
	}

	public void OnHubPageGoalkeeperRelease()
	{
		UIRoot.Instance.HubPage.Signal_OnKitsRelease(CharacterFilterFlag.Goalkeeper);
	}

	public void OnHubPageStrikerRelease()
	{
		UIRoot.Instance.HubPage.Signal_OnKitsRelease(CharacterFilterFlag.Striker);
	}

	public void SetStandardMaterial()
	{
		if (bgImage != null)
		{
			bgImage.material = standardMat;
		}
	}

	public void SetVipTournamentMaterial()
	{
		if (bgImage != null)
		{
			bgImage.material = vipTournamentMat;
			// Sets the threshold to 1 straight away, the same end value the animated transition
			// reaches.
			bgImage.material.SetFloat("_Threshold", 1f);
		}
	}

	public void TriggerVipTournamentAnimation()
	{
		if (bgImage != null)
		{
			bgImage.material = vipTournamentMat;
			StartCoroutine(StandardToVipAnimation());
		}
	}

	private IEnumerator StandardToVipAnimation()
	{
		float delay = 0f;
		// The ramp lasts two seconds measured with Time.deltaTime, not with TimeManager.
		float time = 2f;
		float t = 0f;
		bgImage.material.SetFloat("_Threshold", 0f);
		yield return new WaitForSeconds(delay);
		while (t <= time)
		{
			// The threshold rises as t/time; e.g. 1 s into the 2 s ramp it is 0.5.
			float val = t / time;
			bgImage.material.SetFloat("_Threshold", val);
			t += Time.deltaTime;
			yield return null;
		}
		// The loop stops once t passes the duration, so its last write can be below 1; this pins
		// the final value.
		bgImage.material.SetFloat("_Threshold", 1f);
	}

	private void Awake()
	{
		Instance = this;
		// Either lookup can come back null; the fade code checks for the Image and uses the
		// CanvasGroup otherwise.
		backgroundImage = background.GetComponent<Image>();
		backgroundCanvas = background.GetComponent<CanvasGroup>();
		// Matchmaking and hub elements start hidden; entering the hub page state is what shows the
		// hub elements.
		matchmakingElementsGO.SetActive(false);
		hubElementsGO.SetActive(false);
		fsm.timeSource = TimeManager.Instance.MasterSource;
		// The None state hides the background and logo on entry.
		fsm.AddState(States.None, OnOffgameHideAllEnter, VoidFun, null, VoidFun);
		fsm.AddState(States.Offgame_MainPage, OnOffgameMainPageEnter, OnOffgameMainPageExec, null, OnOffgameMainPageExit);
		fsm.AddState(States.Offgame_CustomizePage, OnOffgameCustomizePageEnter, OnOffgameCustomizePageExec, null, OnOffgameCustomizePageExit);
		fsm.AddState(States.Offgame_OtherPage, OnOffgameOtherPageEnter, OnOffgameOtherPageExec, null, OnOffgameOtherPageExit);
		fsm.AddState(States.Offgame_OpenBagPage, OnOffgameOpenBagPageEnter, OnOffgameOpenBagPageExec, null, OnOffgameOpenBagPageExit);
		fsm.AddState(States.Offgame_HubPage, OnOffgameHubPageEnter, OnOffgameHubPageExec, null, OnOffgameHubPageExit);
		fsm.AddState(States.Offgame_PlayWithFriendsPage, OnPlayWithFriendsPageEnter, OnPlayWithFriendsPageExec, null, OnPlayWithFriendsPageExit);
		fsm.AddState(States.Offgame_ChallengeTiersPage, OnOffgameChallengeTiersPageEnter, OnOffgameChallengeTiersPageExec, null, OnOffgameChallengeTiersPageExit);
		// The character page state is registered without callbacks, so entering it changes nothing
		// on screen.
		fsm.AddState(States.Offgame_CharacterPage, null, null, null, null);
	}

	private void Start()
	{
		// Entering None here keeps the background and logo hidden until another state is chosen.
		fsm.State = States.None;
	}

	private void LateUpdate()
	{
		// Advances the state machine once per frame, after every script's Update has run.
		fsm.Update();
	}
}
