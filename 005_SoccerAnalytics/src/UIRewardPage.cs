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
