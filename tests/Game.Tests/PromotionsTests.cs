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
		// Analytics lines go to the console; these tests read them back from log. The synchronized
		// wrapper lets other threads write to it safely.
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
		// Only active Text components with non-empty text count, in hierarchy order.
		return Found(path).GetComponentsInChildren<Text>(false).Select(t => t.text).Where(t => t.Length > 0).ToArray();
	}

	// The promotions start on entering the shop, once its sections are built.
	static void VisitShop()
	{
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		RunUntil(() => UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy);
		Tap("UIRoot/ShopScrollerPage Signal_OnBackRelease");
		RunUntil(() => !UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy);
	}

	[Fact]
	public void TheActivePromotionShowsInTheMainCarouselAndItsOfferOpens()
	{
		StartPlayer();
		VisitShop();
		// The badge appears only after the shop visit has started the promotion.
		RunUntil(() => Found("UIRoot/MainPage/promoBadge/summer") != null);

		Tap("UIRoot/MainPage/promoBadge/summer OnClick");
		Assert.Equal(new[] { "300", "$0.99", "Buy" }, Texts("UIRoot/RatioAdapter/summerPanel"));
	}

	[Fact]
	public void TheOffersStorePurchaseEndsUnpaidAndWritesItsOfferLine()
	{
		StartPlayer();
		VisitShop();
		RunUntil(() => Found("UIRoot/MainPage/promoBadge/summer") != null);
		Tap("UIRoot/MainPage/promoBadge/summer OnClick");

		Tap("UIRoot/RatioAdapter/summerPanel/content/root/buttons/bt1 OnInAppClick");
		// Waits for the offer line before checking its fields, since it is written asynchronously.
		RunUntil(() => log.ToString().Contains("Goliath event offer"));
		Assert.Contains("promo_id=summer placement=MainPage action=purchase success=False", log.ToString());
		// A purchase that ends unpaid leaves the promotion active.
		Assert.Contains("summer", SoccerPromotions.Instance.GetAllActivePromoIds());
	}

	const string PomSection = "UIRoot/ShopScrollerPage/shopScroller/content/Pom";

	// The first shop visit starts the POM's timeframe and the next starts its promo: its section shows
	// from the visit after.
	static void ReopenShop()
	{
		Tap("UIRoot/ShopScrollerPage Signal_OnBackRelease");
		RunUntil(() => !UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy);
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		// Waits for the redeem text as well, since the section exists before its content is
		// filled.
		RunUntil(() => Found(PomSection) != null && Found(PomSection).GetComponent<UIPOMSection>().redeemText.text.Length > 0);
	}

	[Fact]
	public void ThePomPrizeIsClaimedFromTheShopOnceItsItemsAreBought()
	{
		StartPlayer();
		VisitShop();
		RunUntil(() => SoccerPom.Instance.ShouldShowExtraBadgeForPendingRequest);
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		RunUntil(() => UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy);
		ReopenShop();
		// Progress per item: "0/1" for 8001 and "0/2" for 8002, each followed by its price.
		Assert.Equal(new[] { "0/1", "100", "0/2", "5" }, Texts(PomSection + "/childContainerTransform"));

		Tap(PomSection + "/childContainerTransform/8001 Signal_OnBuyRelease");
		RunUntil(() => user.Products.ContainsKey(8001));
		Tap(PomSection + "/childContainerTransform/8002 Signal_OnBuyRelease");
		RunUntil(() => user.Products.ContainsKey(8002));
		// The second purchase of 8002 takes its count to 2 and completes the "0/2" requirement.
		Tap(PomSection + "/childContainerTransform/8002 Signal_OnBuyRelease");
		RunUntil(() => user.Products[8002] == 2);
		ReopenShop();
		Tap(PomSection + " Signal_OnRedeemButtonClick");
		RunUntil(() => UIManager.Instance.ActivePageName == "PomRewardPage");
		Tap("UIRoot/PomRewardPage Signal_OnClaimRelease");
		RunUntil(() => log.ToString().Contains("Goliath event prize_redeemed user_id=" + user.Id + " promo_id=pom1"));
		// One frame lets the page show the owned state after the claim.
		Frames(1, 0.1f);
		Assert.Equal(new[] { "Golden kit", "Owned" }, Texts("UIRoot/PomRewardPage"));
		Assert.Equal(1, user.Products[8100]);

		// A second tap on claim must not redeem again; the log must hold exactly one
		// prize_redeemed line.
		Tap("UIRoot/PomRewardPage Signal_OnClaimRelease");
		Frames(5, 0.1f);
		Assert.Single(log.ToString().Split('\n'), line => line.Contains("prize_redeemed"));
	}

	[Fact]
	public void TheBundlesTheConfigurationNamesAreDownloadedOnceTheirPromotionsStartAndHandedOn()
	{
		StartPlayer();
		VisitShop();
		RunUntil(() => PromoDownloadsManager.Get().GetIsRequestInRam("summer_bundle") && PomDownloadsManager.Get().GetIsRequestInRam("pom1_bundle"));
		Assert.True(SoccerPromotions.Instance.IsBundleAvailable("Promotion", "summer"));
		Assert.True(SoccerPom.Instance.ShouldShowExtraBadgeForPendingRequest);
		Assert.NotNull(Found("UIRoot/MainPage/promoBadge/summer"));
	}

	[Fact]
	public void AnEndedPromotionLeavesTheMainCarouselWithItsOffer()
	{
		StartPlayer();
		VisitShop();
		RunUntil(() => Found("UIRoot/MainPage/promoBadge/summer") != null);

		SoccerPromotions.Instance.TriggerPromotionEvent("SUMMER_KILL_EVENT");
		// Unity destroys objects at the end of the frame, so the test runs frames before it checks
		// that the badge and panel are gone.
		Frames(2, 0.1f);
		Assert.Null(Found("UIRoot/MainPage/promoBadge/summer"));
		Assert.Null(UIRoot.Instance.transform.Find("RatioAdapter/summerPanel"));
	}

	[Fact]
	public void APomPrizeIsNotClaimedBeforeItsItemsAreOwned()
	{
		StartPlayer();
		VisitShop();
		RunUntil(() => SoccerPom.Instance.ShouldShowExtraBadgeForPendingRequest);
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		ReopenShop();
		Tap(PomSection + " Signal_OnRedeemButtonClick");
		RunUntil(() => UIManager.Instance.ActivePageName == "PomRewardPage");

		Assert.False(UIManager.Instance.GetPage("PomRewardPage").GetComponent<UIRewardPickerPage>().claimButton.activeSelf);
	}
}
