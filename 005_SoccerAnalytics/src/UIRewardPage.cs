using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The page shown after a match, with its rewards and the rematch offer.
/// </summary>
public class UIRewardPage : MonoBehaviour {
	/// <summary>
	/// Cleared when a popup that still needs the page's bundles opens over it.
	/// </summary>
	public static bool CanUnloadBundles = true;

	public Text tfResult;
	public Text tfScore;
	public Text tfOpponentName;
	public Text tfCoinsWon;
	// The rematch: its state, the offer to the opponent, and the answer to the opponent's offer.
	public Text tfRematch;
	public GameObject rematchButton;
	public GameObject acceptRematchButton;
	public GameObject refuseRematchButton;
	public Transform specialEventPanelContainer;

	private UISpecialEventProgressPanel specialEventPanel;

	/// <summary>
	/// The last match's result, its score and the coins it won: the tier's prize for a win. A match
	/// against another player that was played to its end may be played again.
	/// </summary>
	public void SetupElements(bool animate)
	{
		SoccerAnalyticsEvents.Instance.OnUIRewardEnter();
		ServerConnection.EndGameResult result = ServerConnection.Instance.CurrentEndGameStatus;
		MatchOutcome outcome = Manager<OtherUserDataStorage>.Get().GetLastMatchOutcome();
		tfResult.text = LocalizationManager.Instance.GetLocaleString(result.GetGameWon() ? "reward_won" : result.GetGameLost() ? "reward_lost" : "reward_draw");
		tfScore.text = outcome.playerScore + " - " + outcome.opponentScore;
		tfOpponentName.text = Manager<OtherUserDataStorage>.Get().GetOpponentDisplayName();

		TierData tierData;
		int coinsWon = outcome.playerWon && ConfigurationManager.Instance.tiersData.TryGetValue(outcome.tierId, out tierData) ? tierData.prize : 0;
		tfCoinsWon.text = LocalizationManager.Instance.GetLocaleString("reward_coins_won").Replace("$", coinsWon.ToString());

		OtherUserRepresentation opponent = Manager<OtherUserDataStorage>.Get().GetCurrentOpponent();
		rematchButton.SetActive(opponent != null && !opponent.isBot && !Manager<Soccer.GameplayManager>.Get().ToTheBitterEndOngoing);
		ShowRematchAnswer(false);
		tfRematch.text = string.Empty;

		if (specialEventPanel != null)
			Destroy(specialEventPanel.gameObject);
		ShowSpecialEventProgress();
	}

	/// <summary>
	/// After a match of an event's run its progress plays out here, once the server's status brings
	/// it: the lives lost, and the stages passed with the cups they give. The run's last life lost
	/// offers the extra life.
	/// </summary>
	public void ShowSpecialEventProgress()
	{
		ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent();
		if (activeEvent != null && activeEvent.WonLastStage())
		{
			StartCoroutine(ShowLastStageCup(activeEvent));
			return;
		}
		if (activeEvent == null || !activeEvent.IsPlaying() || !activeEvent.ShouldShowProgress())
			return;

		if (specialEventPanel != null)
			Destroy(specialEventPanel.gameObject);
		specialEventPanel = Instantiate(Manager<SpecialEventsManager>.Get().GetProgressPanelPrefabForCurrentEvent(), specialEventPanelContainer);
		specialEventPanel.Setup(true, false);
		specialEventPanel.AnimateProgressToState(activeEvent.currentProgress, SPECIAL_EVENT_PROGRESS_DELAY);
		if (activeEvent.currentProgress.lifesRemaining == 0 && activeEvent.CanRefillLife)
			StartCoroutine(OfferExtraLife());
	}

	// Seconds the results show before the event's progress moves.
	private const float SPECIAL_EVENT_PROGRESS_DELAY = 1f;

	// The last stage won ends the run, with no stage left to move to: its cup and prizes show at once.
	private System.Collections.IEnumerator ShowLastStageCup(ActiveEventState activeEvent)
	{
		yield return new WaitForSeconds(SPECIAL_EVENT_PROGRESS_DELAY);
		if (UIManager.Instance.ActivePageName != "RewardPage" || !activeEvent.WonLastStage())
			yield break;
		int position = activeEvent.thisEvent.stages.Count - 1;
		UIRoot.Instance.SpecialEventCupReward.SetData(activeEvent.GetLastCupReward(), activeEvent.thisEvent.GetStageByPosition(position).cup,
			activeEvent.ShouldReceiveCup(position, true), activeEvent.GetRewards(position, true), activeEvent.GetLastVipReward());
		// Taking the progress to animate marks it as shown, so the progress page does not play the stage again.
		ActiveEventProgress progress;
		activeEvent.GetProgressToAnimate(out progress, out progress);
		UIManager.Instance.GoToPage("SpecialEventCupRewardPage");
		GameManager.Instance.OnChangingToPage("SpecialEventCupRewardPage", false);
	}

	private System.Collections.IEnumerator OfferExtraLife()
	{
		yield return new WaitForSeconds(SPECIAL_EVENT_PROGRESS_DELAY + 1f);
		if (UIManager.Instance.ActivePageName == "RewardPage")
			UIManager.Instance.PushPopup("extraLifePopup");
	}

	public void OnRematchOpponentRequested()
	{
		rematchButton.SetActive(false);
		ShowRematchAnswer(true);
		ShowRematchState("reward_rematch_requested");
	}

	public void OnRematchOpponentRefused()
	{
		rematchButton.SetActive(false);
		ShowRematchAnswer(false);
		ShowRematchState("reward_rematch_refused");
	}

	public void Signal_OnRematchRelease()
	{
		if (!UIRoot.IsInputValid || !rematchButton.activeSelf)
			return;

		GameAudioManager.Instance.PlaySound("click");
		rematchButton.SetActive(false);
		ShowRematchState("reward_rematch_waiting");
		ServerConnection.Instance.SendRematchRequest();
	}

	public void Signal_OnAcceptRematchRelease()
	{
		if (!UIRoot.IsInputValid || !acceptRematchButton.activeSelf)
			return;

		GameAudioManager.Instance.PlaySound("click");
		ShowRematchAnswer(false);
		ShowRematchState("reward_rematch_waiting");
		ServerConnection.Instance.SendRematchRequest();
	}

	public void Signal_OnRefuseRematchRelease()
	{
		if (!UIRoot.IsInputValid || !refuseRematchButton.activeSelf)
			return;

		GameAudioManager.Instance.PlaySound("click");
		ShowRematchAnswer(false);
		tfRematch.text = string.Empty;
		ServerConnection.Instance.SendRematchDeclined();
	}

	private void ShowRematchAnswer(bool show)
	{
		acceptRematchButton.SetActive(show);
		refuseRematchButton.SetActive(show);
	}

	private void ShowRematchState(string localizationId)
	{
		tfRematch.text = LocalizationManager.Instance.GetLocaleString(localizationId).Replace("$", Manager<OtherUserDataStorage>.Get().GetOpponentDisplayName());
	}

	// Leaving the page turns down a rematch with the player just met.
	public void Signal_OnBackReleaseNew()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		OtherUserRepresentation opponent = Manager<OtherUserDataStorage>.Get().GetCurrentOpponent();
		if (opponent != null && !opponent.isBot)
			ServerConnection.Instance.SendRematchDeclined();
		// An interstitial plays on the way back when its pacing allows one.
		if (SoccerVideoAds.Instance.ShouldShowInterstitial)
		{
			InterstitialsUtils.ShowAdBreak("MainPage");
			return;
		}
		GameManager.Instance.OnChangingToPage("MainPage", true);
		UIManager.Instance.GoToPage("MainPage");
	}
}
