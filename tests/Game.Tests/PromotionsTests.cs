using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PromotionsTests : GameTest
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	public PromotionsTests()
	{
		Console.SetOut(TextWriter.Synchronized(log));
		Console.SetError(TextWriter.Synchronized(log));
	}

	public override void Dispose()
	{
		Console.SetOut(console);
		base.Dispose();
	}

	static GameObject Found(string path)
	{
		return GameObject.Find(path);
	}

	static string[] Texts(string path)
	{
		return Found(path).GetComponentsInChildren<Text>(false).Select(t => t.text).Where(t => t.Length > 0).ToArray();
	}

	[Fact]
	public void TheActivePromotionShowsInTheMainCarouselAndItsOfferOpens()
	{
		StartPlayer();
		RunUntil(() => Found("UIRoot/MainPage/promoBadge/summer") != null);

		Tap("UIRoot/MainPage/promoBadge/summer OnClick");
		Assert.Equal(new[] { "300", "$0.99", "Buy" }, Texts("UIRoot/RatioAdapter/summerPanel"));
	}

	[Fact]
	public void TheOffersStorePurchaseEndsUnpaidAndWritesItsOfferLine()
	{
		StartPlayer();
		RunUntil(() => Found("UIRoot/MainPage/promoBadge/summer") != null);
		Tap("UIRoot/MainPage/promoBadge/summer OnClick");

		Tap("UIRoot/RatioAdapter/summerPanel/content/root/buttons/bt1 OnInAppClick");
		RunUntil(() => log.ToString().Contains("Goliath event offer"));
		Assert.Contains("promo_id=summer placement=MainPage action=purchase success=False", log.ToString());
		Assert.Contains("summer", SoccerPromotions.Instance.GetAllActivePromoIds());
	}

	[Fact]
	public void APomRewardIsClaimedOnceItsItemsAreOwned()
	{
		StartPlayer();
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		user.Products[8001] = 1;
		user.Products[8002] = 2;
		EngineHost.Reset();
		BootScene.Load("127.0.0.1:" + server.Port);
		RunUntil(() => SoccerPom.Instance.ShouldShowExtraBadgeForPendingRequest);
		SoccerPromotions.Instance.OnEnteringShop();
		Assert.Equal("pom1", SoccerPom.Instance.GetActivePromoId());

		UIRewardPickerPage page = UIManager.Instance.GetPage("PomRewardPage").GetComponent<UIRewardPickerPage>();
		page.ParseData(SoccerPom.Instance.GetActivePromoRewardTableName());
		UIManager.Instance.GoToPage(SoccerPom.Instance.GetActivePromoRewardPage());
		Tap("UIRoot/PomRewardPage Signal_OnClaimRelease");
		RunUntil(() => log.ToString().Contains("Goliath event prize_redeemed user_id=" + user.Id + " promo_id=pom1"));
		Frames(1, 0.1f);
		Assert.Equal(new[] { "Golden kit", "Owned" }, Texts("UIRoot/PomRewardPage"));
		Assert.Equal(1, user.Products[8100]);
	}

	const string PomSection = "UIRoot/ShopScrollerPage/shopScroller/content/Pom";

	// The shop starts the POM promo on entering it: its section shows from the next visit.
	static void ReopenShop()
	{
		Tap("UIRoot/ShopScrollerPage Signal_OnBackRelease");
		RunUntil(() => !UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy);
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		RunUntil(() => Found(PomSection) != null && Found(PomSection).GetComponent<UIPOMSection>().redeemText.text.Length > 0);
	}

	[Fact]
	public void ThePomPrizeIsClaimedFromTheShopOnceItsItemsAreBought()
	{
		StartPlayer();
		RunUntil(() => SoccerPom.Instance.ShouldShowExtraBadgeForPendingRequest);
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		RunUntil(() => UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy);
		ReopenShop();
		Assert.Equal(new[] { "0/1", "100", "0/2", "5" }, Texts(PomSection + "/childContainerTransform"));

		Tap(PomSection + "/childContainerTransform/8001 Signal_OnBuyRelease");
		RunUntil(() => user.Products.ContainsKey(8001));
		Tap(PomSection + "/childContainerTransform/8002 Signal_OnBuyRelease");
		RunUntil(() => user.Products.ContainsKey(8002));
		Tap(PomSection + "/childContainerTransform/8002 Signal_OnBuyRelease");
		RunUntil(() => user.Products[8002] == 2);
		ReopenShop();
		Tap(PomSection + " Signal_OnRedeemButtonClick");
		RunUntil(() => UIManager.Instance.ActivePageName == "PomRewardPage");
		Tap("UIRoot/PomRewardPage Signal_OnClaimRelease");
		RunUntil(() => log.ToString().Contains("Goliath event prize_redeemed user_id=" + user.Id + " promo_id=pom1"));
		Frames(1, 0.1f);
		Assert.Equal(new[] { "Golden kit", "Owned" }, Texts("UIRoot/PomRewardPage"));
		Assert.Equal(1, user.Products[8100]);

		Tap("UIRoot/PomRewardPage Signal_OnClaimRelease");
		Frames(5, 0.1f);
		Assert.Single(log.ToString().Split('\n'), line => line.Contains("prize_redeemed"));
	}

	[Fact]
	public void TheBundlesTheConfigurationNamesAreDownloadedAtStartAndHandedOn()
	{
		StartPlayer();
		RunUntil(() => PromoDownloadsManager.Get().GetIsRequestInRam("summer_bundle") && PomDownloadsManager.Get().GetIsRequestInRam("pom1_bundle"));
		Assert.True(SoccerPromotions.Instance.IsBundleAvailable("Promotion", "summer"));
		Assert.True(SoccerPom.Instance.ShouldShowExtraBadgeForPendingRequest);
		Assert.NotNull(Found("UIRoot/MainPage/promoBadge/summer"));
	}

	[Fact]
	public void AMatchsAnalyticsCallsWriteItsLines()
	{
		StartPlayer();
		SoccerAnalyticsEvents analytics = SoccerAnalyticsEvents.Instance;
		analytics.OnMatchMakingStart(true, 2);
		analytics.OnMatchMakingEnd("bot", "m1");
		analytics.OnBotMatchStart("tutorial", "m1");
		analytics.OnGameStart(Soccer.GameplayManager.GameType.PenaltyKicks, Soccer.GameplayManager.GameStartFlags.Bot, new TierData { id = 2 });
		analytics.OnBotMatchEnded();

		string user = "user_id=" + PlayerData.Instance.userData.id;
		Assert.Contains("Goliath event match_making_result " + user + " placement=MainPage match_id=m1 tier_id=2 is_free_kicks=True", log.ToString());
		Assert.Contains("Goliath event client_match_free_kicks " + user + " match_id=m1 game_type=PenaltyKicks end_reason=BotEnd is_bot_match=True", log.ToString());
	}

	[Fact]
	public void AnEndedPromotionLeavesTheMainCarouselWithItsOffer()
	{
		StartPlayer();
		RunUntil(() => Found("UIRoot/MainPage/promoBadge/summer") != null);

		SoccerPromotions.Instance.TriggerPromotionEvent("SUMMER_KILL_EVENT");
		Frames(2, 0.1f);
		Assert.Null(Found("UIRoot/MainPage/promoBadge/summer"));
		Assert.Null(UIRoot.Instance.transform.Find("RatioAdapter/summerPanel"));
	}

	[Fact]
	public void APomPrizeIsNotClaimedBeforeItsItemsAreOwned()
	{
		StartPlayer();
		RunUntil(() => SoccerPom.Instance.ShouldShowExtraBadgeForPendingRequest);
		SoccerPromotions.Instance.OnEnteringShop();
		UIManager.Instance.GoToPage(SoccerPom.Instance.GetActivePromoRewardPage());
		Frames(1, 0.1f);

		Assert.False(UIManager.Instance.GetPage("PomRewardPage").GetComponent<UIRewardPickerPage>().claimButton.activeSelf);
		// The server refuses the claim the client would not send.
		ServerConnection.Instance.SendRequest(new soccer.req { type = soccer.req.type_enum.POM_REWARD, pom_id = "pom1" }, false, false);
		for (int i = 0; i < 20; i++)
		{
			Frames(1, 0.1f);
			System.Threading.Thread.Sleep(10);
		}
		Assert.False(server.Users.FindById(PlayerData.Instance.userData.id).Products.ContainsKey(8100));
	}
}
