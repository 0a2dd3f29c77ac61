using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
	// The Player started again on the same device: the user the server keeps, as its session state has it.
	void Relaunch()
	{
		EngineHost.Reset();
		StartPlayer();
	}

	[Fact]
	public void TheConsentIsAskedOfANewPlayerAndNotAgainOnceAnswered()
	{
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
		Relaunch();
		ulong coins = PlayerData.Instance.userData.softCurrency.Value;
		ServerConnection.Instance.OnVideoAdsFinished("forged");
		RunUntil(() => SoccerVideoAds.Instance.serverCallbackReceived);
		Assert.Equal(1, SoccerVideoAds.Instance.ProgressiveVideoAdsProgress);

		Relaunch();
		Assert.Equal(coins, PlayerData.Instance.userData.softCurrency.Value);
	}
}
