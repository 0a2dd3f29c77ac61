using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
	static ulong Coins { get { return PlayerData.Instance.userData.softCurrency.Value; } }

	// The Player started again on the same device: the user the server keeps, as its session state has it.
	void Relaunch()
	{
		EngineHost.Reset();
		StartPlayer();
	}

	[Fact]
	public void TheConsentIsAskedOfANewPlayerAndNotAgainOnceAnswered()
	{
		PlayerPrefs.DeleteKey("gdpr_policy_accepted");
		StartPlayer();
		RunUntil(() => UIRoot.Instance.privacyPolicyPanel.activeSelf);
		Tap("UIRoot/privacyPolicyPanel Signal_OnDeclineRelease");
		Assert.False(UIRoot.Instance.privacyPolicyPanel.activeSelf);

		Relaunch();
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.privacyPolicyPanel.activeSelf);
	}

	[Fact]
	public void AnAdBreakShowsTheInterstitialAndGoesOnToTheSavedPage()
	{
		StartPlayer();
		InterstitialsUtils.ShowAdBreak("HubPage");
		Assert.True(UIRoot.Instance.AdBreakPanel.gameObject.activeSelf);
		RunUntil(() => UIManager.Instance.ActivePageName == "HubPage");
		RunUntil(() => !UIRoot.Instance.AdBreakPanel.gameObject.activeSelf);
	}

	[Fact]
	public void AVideoTokenTheServerDidNotHandOutCreditsNothing()
	{
		StartPlayer();
		ulong coins = Coins;
		ServerConnection.Instance.OnVideoAdsFinished("forged");
		RunUntil(() => SoccerVideoAds.Instance.serverCallbackReceived);
		Assert.Equal(1, SoccerVideoAds.Instance.ProgressiveVideoAdsProgress);

		Relaunch();
		Assert.Equal(coins, Coins);
	}

	[Fact]
	public void FreeCoinsAreCreditedOnceAnIntervalAndAClaimBeforeItsTimeCreditsNothing()
	{
		StartPlayer();
		ulong coins = Coins;
		Assert.True(GameManager.Instance.IsFreeCoinsBonusReady(true));
		ServerConnection.Instance.SendFreeCoinsRequest(false);
		RunUntil(() => !GameManager.Instance.IsFreeCoinsBonusReady(true));
		soccer.free_coins_bonus next = ServerConnection.Instance.freeCoinsBonusData;
		ServerConnection.Instance.SendFreeCoinsRequest(false);
		RunUntil(() => ServerConnection.Instance.freeCoinsBonusData != next);
		Assert.True(GameManager.Instance.TimeToNextFreeCoinsBonus() > 14000f);

		Relaunch();
		Assert.Equal(coins + 100, Coins);
	}

	[Fact]
	public void TheWelcomeBonusAndWhatsNewShowOnceToAPlayerComingBack()
	{
		StartPlayer();
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Assert.Null(UIManager.Instance.FrontPopup);

		Relaunch();
		RunUntil(() => UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Assert.Equal("Welcome!", UIRoot.Instance.acquisitionFeedback.tfPurchaseCompleted.text);
		ulong coins = Coins;
		Frames(15, 0.1f);
		Tap("UIRoot/acquisitionFeedback Signal_OnContinueRelease");
		Assert.Equal(coins + 500, Coins);
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "WhatsNewPopup");
		Tap("UIRoot/WhatsNewPopup Signal_OnCloseButtonRelease");
		RunUntil(() => UIManager.Instance.FrontPopup == null);

		Relaunch();
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Assert.Null(UIManager.Instance.FrontPopup);
		Assert.Equal(coins + 500, Coins);
	}
}
