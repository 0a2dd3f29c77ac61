using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the Player through taps and frames and checks the wallet, both the client's
/// and, after a relaunch, the server's.
/// </summary>
public class AdsTests : GameTest
{
	/// <summary>
	/// Offers are found under the daily deals container by the names of their cloned prefabs.
	/// </summary>
	const string Offers = "UIRoot/ShopScrollerPage/shopScroller/content/DailyDeals/childContainer/";

	static ulong Coins { get { return PlayerData.Instance.userData.softCurrency.Value; } }
	static ulong Bucks { get { return PlayerData.Instance.userData.hardCurrency.Value; } }

	// The shop, whose day's deal sells a ball of the balls catalogue; without the catalogue the test gives that one ball.
	void OpenShop()
	{
		StartPlayer();
		if (!Manager<BallsManager>.Get().IsInitialized())
			Manager<BallsManager>.Get().initialize(new Dictionary<int, BallJsonData> { { 5000, new BallJsonData { id = 5000, QuantityId = 6000, BallName = "Classic", package = "balls", MaxLevel = 3, UpgradeQuantities = new[] { 2, 4 }, PowerLevels = new int[3], AccuracyLevels = new int[3], CurveLevels = new int[3] } } });
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		// The free reward offer appearing is taken as the sign that the deals are built.
		RunUntil(() => GameObject.Find(Offers + "FreeRewardItemPrefab(Clone)") != null);
	}

	// The Player started again on the same device: the user the server keeps, as its session state has it.
	void Relaunch()
	{
		// Only the engine side is reset, so whatever the server and the kept prefs hold carries
		// into the next session.
		EngineHost.Reset();
		StartPlayer();
	}

	[Fact]
	public void TheConsentIsAskedOfANewPlayerAndNotAgainOnceAnswered()
	{
		// With the key gone, the Player counts as new to the consent question.
		PlayerPrefs.DeleteKey("gdpr_policy_accepted");
		StartPlayer();
		RunUntil(() => UIRoot.Instance.privacyPolicyPanel.activeSelf);
		Tap("UIRoot/privacyPolicyPanel Signal_OnDeclineRelease");
		Assert.False(UIRoot.Instance.privacyPolicyPanel.activeSelf);

		// A decline is still an answer, so the panel must stay hidden after the relaunch.
		Relaunch();
		// A second of frames gives the panel time to show if it were going to.
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.privacyPolicyPanel.activeSelf);
	}

	[Fact]
	public void AnAdBreakShowsTheInterstitialAndGoesOnToTheSavedPage()
	{
		StartPlayer();
		InterstitialsUtils.ShowAdBreak("HubPage");
		// The panel is up as soon as the call returns, before any frame runs.
		Assert.True(UIRoot.Instance.AdBreakPanel.gameObject.activeSelf);
		RunUntil(() => UIManager.Instance.ActivePageName == "HubPage");
		RunUntil(() => !UIRoot.Instance.AdBreakPanel.gameObject.activeSelf);
	}

	[Fact]
	public void TheWelcomeBonusAndWhatsNewShowOnceToAPlayerComingBack()
	{
		StartPlayer();
		// A first session gives no welcome bonus and no popup; these only come to a returning
		// player.
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Assert.Null(UIManager.Instance.FrontPopup);

		Relaunch();
		RunUntil(() => UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Assert.Equal("Welcome!", UIRoot.Instance.acquisitionFeedback.tfPurchaseCompleted.text);
		// Coins are read once the panel shows, so the 500 is credited only on Continue.
		ulong coins = Coins;
		Frames(15, 0.1f);
		Tap("UIRoot/acquisitionFeedback Signal_OnContinueRelease");
		Assert.Equal(coins + 500, Coins);
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "WhatsNewPopup");
		Tap("UIRoot/WhatsNewPopup Signal_OnCloseButtonRelease");
		RunUntil(() => UIManager.Instance.FrontPopup == null);

		// A third session shows neither again and leaves the 500 as it was, so both are given
		// once.
		Relaunch();
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Assert.Null(UIManager.Instance.FrontPopup);
		Assert.Equal(coins + 500, Coins);
	}

	[Fact]
	public void FreeCoinsAreCollectedWhenReadyAndRefusedBeforeTheirTime()
	{
		OpenShop();
		ulong coins = Coins;
		// The console is redirected to catch the analytics line the game logs, and it is put back
		// before the checks.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Tap(Offers + "FreeCoinItemPrefab(Clone) Signal_OnGetRelease");
		RunUntil(() => Coins == coins + 100);
		// The event line can come after the coins change, so it gets its own wait.
		RunUntil(() => log.ToString().Contains("Goliath event free_coins_collected"));
		Console.SetOut(console);
		Assert.Contains("free_coins_collected user_id=" + PlayerData.Instance.userData.id + " amount=100 placement=ShopScrollerPage", log.ToString());
		// The second tap is refused, so the coins do not change; a new bonus object from the
		// server marks its answer.
		soccer.free_coins_bonus next = ServerConnection.Instance.freeCoinsBonusData;
		Tap(Offers + "FreeCoinItemPrefab(Clone) Signal_OnGetRelease");
		RunUntil(() => ServerConnection.Instance.freeCoinsBonusData != next);
		Assert.Equal(coins + 100, Coins);

		Relaunch();
		Assert.Equal(coins + 100, Coins);
	}

	[Fact]
	public void TheFreeCashPopupStepsOnThroughTheRowAndAViewPastTheDayLimitIsRefused()
	{
		OpenShop();
		ulong coins = Coins, bucks = Bucks;
		Tap(Offers + "FreeRewardItemPrefab(Clone) Signal_OnGetRelease");
		RunUntil(() => UIRoot.Instance.freeCashGo.activeSelf);
		Tap("UIRoot/freeCashGo/contentsRoot/Prize2 Signal_OnCollectRelease");
		// Prize2 gives 2 bucks; Prize3 then gives 150 coins and closes the popup.
		RunUntil(() => Bucks == bucks + 2);
		// The prize's collection, then the next slot's enabling, play through.
		Frames(25, 0.1f);
		Tap("UIRoot/freeCashGo/contentsRoot/Prize3 Signal_OnCollectRelease");
		RunUntil(() => !UIRoot.Instance.freeCashGo.activeSelf);
		Assert.Equal(coins + 150, Coins);

		// Cleared so that the wait sees this request's callback and not an earlier one.
		SoccerVideoAds.Instance.serverCallbackReceived = false;
		Tap(Offers + "FreeRewardItemPrefab(Clone) Signal_OnGetRelease");
		RunUntil(() => SoccerVideoAds.Instance.serverCallbackReceived);
		Assert.Equal(coins + 150, Coins);
		// After the day's views are used up, the offer shows a countdown in place of a reward.
		Assert.Contains("Collect in", System.Array.ConvertAll(GameObject.Find(Offers + "FreeRewardItemPrefab(Clone)").GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text));

		Relaunch();
		Assert.Equal(coins + 150, Coins);
		Assert.Equal(bucks + 2, Bucks);
	}
}
