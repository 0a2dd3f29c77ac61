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
	public Transform specialEventPanelContainer;

	private UISpecialEventProgressPanel specialEventPanel;

	/// <summary>
	/// The last match's result, its score and the coins it won: the tier's prize for a win.
	/// </summary>
	public void SetupElements(bool animate)
	{
		SoccerAnalyticsEvents.Instance.OnUIRewardEnter();
		ServerConnection.EndGameResult result = ServerConnection.Instance.CurrentEndGameStatus;
		tfResult.text = LocalizationManager.Instance.GetLocaleString(result.GetGameWon() ? "reward_won" : result.GetGameLost() ? "reward_lost" : "reward_draw");
		tfScore.text = result.playerPoints.Value + " - " + result.opponentPoints.Value;
		tfOpponentName.text = Manager<OtherUserDataStorage>.Get().GetOpponentDisplayName();

		TierData tierData;
		int coinsWon = result.GetGameWon() && ConfigurationManager.Instance.tiersData.TryGetValue(GameManager.Instance.CurrentTierId, out tierData) ? tierData.prize : 0;
		tfCoinsWon.text = LocalizationManager.Instance.GetLocaleString("reward_coins_won").Replace("$", coinsWon.ToString());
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

	private System.Collections.IEnumerator OfferExtraLife()
	{
		yield return new WaitForSeconds(SPECIAL_EVENT_PROGRESS_DELAY + 1f);
		if (UIManager.Instance.ActivePageName == "RewardPage")
			UIManager.Instance.PushPopup("extraLifePopup");
	}

	public void OnRematchOpponentRequested()
	{
		throw new System.NotImplementedException();
	}

	public void OnRematchOpponentRefused()
	{
		throw new System.NotImplementedException();
	}

	public void Signal_OnBackReleaseNew()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		GameManager.Instance.OnChangingToPage("MainPage", true);
		UIManager.Instance.GoToPage("MainPage");
	}
}
