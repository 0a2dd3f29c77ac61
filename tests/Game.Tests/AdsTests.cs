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

	[Fact]
	public void FreeCoinsAreCreditedOnceAnIntervalAndAClaimBeforeItsTimeCreditsNothing()
	{
		StartPlayer();
		Relaunch();
		ulong coins = PlayerData.Instance.userData.softCurrency.Value;
		Assert.True(GameManager.Instance.IsFreeCoinsBonusReady(true));
		ServerConnection.Instance.SendFreeCoinsRequest(false);
		RunUntil(() => !GameManager.Instance.IsFreeCoinsBonusReady(true));
		soccer.free_coins_bonus next = ServerConnection.Instance.freeCoinsBonusData;
		ServerConnection.Instance.SendFreeCoinsRequest(false);
		RunUntil(() => ServerConnection.Instance.freeCoinsBonusData != next);
		Assert.True(GameManager.Instance.TimeToNextFreeCoinsBonus() > 14000f);

		Relaunch();
		Assert.Equal(coins + 100, PlayerData.Instance.userData.softCurrency.Value);
	}
}
