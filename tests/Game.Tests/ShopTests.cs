using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mit_InApps;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	const string Sections = "UIRoot/ShopScrollerPage/shopScroller/content/";

	static ulong Coins { get { return PlayerData.Instance.userData.softCurrency.Value; } }
	static ulong Bucks { get { return PlayerData.Instance.userData.hardCurrency.Value; } }

	static string[] Texts(Component root)
	{
		return root.GetComponentsInChildren<Text>(false).Select(text => text.text).Where(text => text.Length > 0).ToArray();
	}

	// The ball of the day's deal is one of the balls catalogue; without the catalogue the test gives the
	// one ball the deal sells.
	static void BallsCatalogue()
	{
		// The catalogue is filled only if it is not loaded yet, so a catalogue that is already
		// loaded is kept.
		if (!Manager<BallsManager>.Get().IsInitialized())
			Manager<BallsManager>.Get().initialize(new Dictionary<int, BallJsonData> { { 5000, new BallJsonData { id = 5000, QuantityId = 6000, BallName = "Classic", package = "balls", MaxLevel = 3, UpgradeQuantities = new[] { 2, 4 }, PowerLevels = new int[3], AccuracyLevels = new int[3], CurveLevels = new int[3] } } });
	}

	void OpenShop()
	{
		StartPlayer();
		BallsCatalogue();
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		// The cash pack in the last section to fill shows that the shop's sections are built.
		RunUntil(() => GameObject.Find(Sections + "Cash/childContainer/cash_pack_2") != null);
	}

	void BuyBag(string productId)
	{
		Tap(Sections + "Bags/childContainer/" + productId + " Signal_OnBagRelease");
		Tap("UIRoot/shopBagsDescriptionPanel Signal_OnBuyRelease");
	}

	// Opens the bag on the page and turns its cards; the cards' texts.
	static string[] OpenBagCards()
	{
		RunUntil(() => UIManager.Instance.ActivePageName == "OpenBagPage");
		Tap("UIRoot/OpenBagPage OpenBag");
		RunUntil(() => UIRoot.Instance.OpenBagMenu.isBagCardsReady() || UIRoot.Instance.OpenBagMenu.isBagCardOpen());
		RunUntil(() => UIRoot.Instance.OpenBagMenu.EquipTokens.All(token => token.IsInPosition()));
		Tap("UIRoot/OpenBagPage TapCards");
		RunUntil(() => UIRoot.Instance.OpenBagMenu.isBagCardOpen());
		return UIRoot.Instance.OpenBagMenu.EquipTokens.Select(token => token.uiCurrencyItem.tfQuantity.text).ToArray();
	}

	// The Player starts again: what the server kept comes with the session.
	void Restart()
	{
		EngineHost.Reset();
		StartPlayer();
	}

	[Fact]
	public void TheShopShowsItsSectionsWithNamesAndPricesFromTheConfiguration()
	{
		OpenShop();
		string[] texts = Texts(UIRoot.Instance.ShopScrollerPage);
		// The bags section comes first; its seven texts are the three names with prices and the
		// heading. The "1,500" price shows the thousands separator.
		Assert.Equal(new[] { "Common bag", "500", "Premium bag", "1,500", "VIP bag", "60", "Bags" }, texts.Take(7));
		Assert.Contains("Pile of coins", texts);
		Assert.Contains("Case of bucks", texts);
		Assert.Contains("$0.99", texts);
	}

	[Fact]
	public void ABagBoughtWithCoinsOpensWithItsCardsAndTheBalanceDropsByItsPrice()
	{
		OpenShop();
		ulong coins = Coins, bucks = Bucks;
		BuyBag("3000");
		RunUntil(() => UIManager.Instance.ActivePageName == "OpenBagPage");
		Assert.Equal(coins - 500, Coins);
		Assert.Equal(1, PlayerData.Instance.GetBagsInfo(3000).quantity);

		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// Console output is captured only while the bag opens, to read its sport_bags analytics
		// line.
		Console.SetOut(log);
		string[] cards = OpenBagCards();
		Console.SetOut(console);
		Assert.Equal(3, cards.Length);
		Assert.Equal(0, PlayerData.Instance.GetBagsInfo(3000).quantity);
		Assert.Contains("Goliath event sport_bags user_id=" + PlayerData.Instance.userData.id + " category=common placement=ShopScrollerPage items=", log.ToString());
		Assert.Contains(":" + cards[0] + ":", log.ToString());
		// Each card text is a numeric quantity of coins or bucks, so the combined balance is
		// checked. For example, 1000 coins, 30 bucks and cards 10, 20 and 5 give 1000 - 500 + 30 +
		// 35 = 565.
		ulong balance = coins - 500 + bucks + (ulong)cards.Sum(int.Parse);
		RunUntil(() => Coins + Bucks == balance);

		Restart();
		// After the restart the balance comes from the server's session, so it checks what the
		// server credited.
		Assert.Equal(balance, Coins + Bucks);
	}

	[Fact]
	public void ABagTheBalanceCantPayIsRefusedOnTheNotEnoughCurrencyPath()
	{
		OpenShop();
		ulong bucks = Bucks;
		BuyBag("3002");
		// The refusal completes without a page change to wait for, so the test runs a fixed number
		// of frames.
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.shopBagsDescriptionPanel.gameObject.activeSelf);
		// The shop is shown scrolled away from the top, at the currency section.
		Assert.True(UIRoot.Instance.ShopScrollerPage.shopScroller.content.anchoredPosition.y > 0f);
		Assert.Equal("MainPage", UIManager.Instance.ActivePageName);
		Assert.Equal(bucks, Bucks);
	}

	[Fact]
	public void AStorePackEndsUnpaidAndOncePaidIsValidatedAndCredited()
	{
		OpenShop();
		ulong coins = Coins;
		Tap(Sections + "Coins/childContainer/coins_pack_1 Signal_OnClick");
		Frames(5, 0.1f);
		// An unpaid store purchase closes the waiting panel and credits nothing.
		Assert.False(UIRoot.Instance.waitingPanelGo.activeSelf);
		Assert.Equal(coins, Coins);

		InAppManager.PayNextPurchaseForTest();
		Tap(Sections + "Coins/childContainer/coins_pack_1 Signal_OnClick");
		// coins_pack_1 credits 5000 coins once paid.
		RunUntil(() => Coins == coins + 5000);
		Assert.True(UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);

		Restart();
		Assert.Equal(coins + 5000, Coins);
	}

	[Fact]
	public void ATimedBagStartsIsRefusedEarlyOpensEarlyForBucksAndOpensWhenItsTimeIsOver()
	{
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnTimedBagsRelease");
		Tap("UIRoot/timedBagsPanel/slot0 Signal_OnRelease");
		RunUntil(() => Manager<TimedBagManager>.Get().BagsSlots[0].state == TimedBag.TimedBagState.waiting);
		// The bag's time is measured from when it starts waiting.
		System.Diagnostics.Stopwatch started = System.Diagnostics.Stopwatch.StartNew();

		Tap("UIRoot/timedBagsPanel/slot0 Signal_OnRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "OpenBagPage");
		Tap("UIRoot/OpenBagPage OpenBag");
		// Opening before the time is over is refused on the open-bag page, and the bag stays in
		// its slot.
		RunUntil(() => UIRoot.Instance.OpenBagMenu.tfOpenBag.text == "This bag can't be opened yet.");
		Assert.NotNull(Manager<TimedBagManager>.Get().BagsSlots[0]);
		Tap("UIRoot/OpenBagPage Signal_OnBackRelease");

		ulong bucks = Bucks;
		Tap("UIRoot/MainPage Signal_OnTimedBagsRelease");
		Tap("UIRoot/timedBagsPanel/slot1 Signal_OnOpenNowRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "OpenBagPage");
		// Opening slot 1 at once costs 18 bucks here.
		Assert.Equal(bucks - 18, Bucks);
		Assert.Equal(3, OpenBagCards().Length);
		Assert.Null(Manager<TimedBagManager>.Get().BagsSlots[1]);

		Tap("UIRoot/OpenBagPage Signal_OnBackRelease");
		// Sleeps until 4200 ms have passed since the bag started. Max(0, …) keeps the argument
		// from going negative, because Thread.Sleep(-1) waits forever and other negative values
		// throw.
		System.Threading.Thread.Sleep(System.Math.Max(0, 4200 - (int)started.ElapsedMilliseconds));
		Tap("UIRoot/MainPage Signal_OnTimedBagsRelease");
		Tap("UIRoot/timedBagsPanel/slot0 Signal_OnRelease");
		Assert.Equal(2, OpenBagCards().Length);
		Assert.Null(Manager<TimedBagManager>.Get().BagsSlots[0]);
	}

	[Fact]
	public void TheTutorialLeadsToTheTimedBagsAndTheFirstBagOpenedEndsItsStep()
	{
		// New guests start with the first tutorial state done, so the game leads to the timed
		// bags.
		server.TutorialStatesDoneForNewGuests = 1;
		StartPlayer();
		RunUntil(() => UIRoot.Instance.timedBagsPanel.gameObject.activeSelf);
		Tap("UIRoot/timedBagsPanel/slot0 Signal_OnOpenNowRelease");
		Assert.Equal(2, OpenBagCards().Length);
		Tap("UIRoot/OpenBagPage Signal_OnBackRelease");
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		RunUntil(() => user.TutorialIndex == 2);
		// States 0 and 1 are done, and the tutorial index has moved on to 2.
		Assert.Equal(new[] { 0, 1 }, user.CompletedTutorialStates);

		Restart();
		Assert.True(Manager<TutorialManager>.Get().GetStateDone(typeof(OpenTimedBagsTutorial)));
		Assert.False(UIRoot.Instance.timedBagsPanel.gameObject.activeSelf);
	}

	[Fact]
	public void AStartedTimedBagShowsTheTimeTheServerHasLeftForItAfterARestart()
	{
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnTimedBagsRelease");
		Tap("UIRoot/timedBagsPanel/slot1 Signal_OnRelease");
		RunUntil(() => Manager<TimedBagManager>.Get().BagsSlots[1].state == TimedBag.TimedBagState.waiting);
		// Five minutes of the bag's time run on the server while the game is closed.
		server.Users.FindById(PlayerData.Instance.userData.id).TimedBags[1].ReadyAt -= System.TimeSpan.FromMinutes(5);

		Restart();
		TimedBag bag = Manager<TimedBagManager>.Get().BagsSlots[1];
		Assert.Equal(TimedBag.TimedBagState.waiting, bag.state);
		// The range allows up to two seconds to pass between the server change and this reading.
		Assert.InRange(Manager<TimedBagManager>.Get().GetRemainingTime(bag), 298, 300);
		Tap("UIRoot/MainPage Signal_OnTimedBagsRelease");
		Assert.Contains("Premium timed bag|" + UIRoot.SecondsToTimeString(Manager<TimedBagManager>.Get().GetRemainingTime(bag)), Shown(UIRoot.Instance.timedBagsPanel));
	}

	[Fact]
	public void TheDayDealIsShownAndBought()
	{
		OpenShop();
		ulong coins = Coins;
		string deal = Sections + "DailyDeals/childContainer/ShopDealItemPrefab(Clone)";
		RunUntil(() => GameObject.Find(deal) != null);
		Assert.Equal(new[] { "Classic", "300" }, Texts(GameObject.Find(deal).transform).Take(2));

		Tap(deal + " Signal_OnBuyRelease");
		Assert.Equal(new[] { "Ball of the day", "Classic", "300", "2 purchases remaining" }, Texts(UIRoot.Instance.shopBallsDescriptionPanel.transform));
		Tap("UIRoot/shopBallsDescriptionPanel Signal_OnBuyRelease");
		// The deal allows two purchases, so one purchase leaves 1.
		RunUntil(() => FootballDailyDealsManager.GetInstance.GetCurrentOfferById("deal_daily").GetRemaining() == 1);
		Assert.Equal(coins - 300, Coins);
		// After one purchase the deal's price is 450 instead of 300.
		Assert.Equal(450, FootballDailyDealsManager.GetInstance.GetCurrentOfferById("deal_daily").GetPrice());

		Restart();
		Assert.Equal(coins - 300, Coins);
		Assert.Equal(1, FootballDailyDealsManager.GetInstance.GetCurrentOfferById("deal_daily").GetRemaining());
	}

	[Fact]
	public void ASpecialOfferBoughtWithCoinsIsChargedOnceAndItsItemsCredited()
	{
		StartPlayer();
		BallsCatalogue();
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		string offer = Sections + "DailyDeals/childContainer/SpecialOfferSmall(Clone)";
		RunUntil(() => GameObject.Find(offer) != null);
		Assert.Equal(new[] { "Bucks offer", "A handful of bucks for your coins.", "400", "600", "25" }, Texts(GameObject.Find(offer).transform));
		Assert.NotNull(GameObject.Find(Sections + "DailyDeals/childContainer/SpecialOfferBig(Clone)"));
		ulong coins = Coins, bucks = Bucks;

		Tap(offer + " Signal_OnBuyRelease");
		Assert.Equal(new[] { "Bucks offer", "25", "x1", "Left", "Buy", "400" }, Texts(UIRoot.Instance.dailyDealsDescriptionPanel));
		Tap("UIRoot/dailyDealsDescriptionPanel Signal_OnBuyRelease");
		// The small offer can be bought once, so its remaining count drops to 0.
		RunUntil(() => FootballDailyDealsManager.GetInstance.GetCurrentOfferById("special_offer_small").GetRemaining() == 0);
		Assert.Equal(coins - 400, Coins);
		Assert.Equal(bucks + 25, Bucks);

		Restart();
		Assert.Equal(coins - 400, Coins);
		Assert.Equal(bucks + 25, Bucks);
	}

	[Fact]
	public void ABagAlreadyOwnedOpensWithoutAPurchase()
	{
		OpenShop();
		BuyBag("3000");
		RunUntil(() => UIManager.Instance.ActivePageName == "OpenBagPage");
		Tap("UIRoot/OpenBagPage Signal_OnBackRelease");
		Tap("UIRoot/MainPage Signal_OnShopRelease");
		RunUntil(() => GameObject.Find(Sections + "Bags/childContainer/3000") != null);
		// An owned bag shows "Open" and its count instead of a price.
		Assert.Equal(new[] { "Common bag", "Open", "1" }, Texts(GameObject.Find(Sections + "Bags/childContainer/3000").transform));

		Tap(Sections + "Bags/childContainer/3000 Signal_OnBagRelease");
		Assert.Equal(3, OpenBagCards().Length);
		Assert.Equal(0, PlayerData.Instance.GetBagsInfo(3000).quantity);
	}

	[Fact]
	public void APurchaseTheServerFindsUnpaidIsRefusedAndTheShopOpensOnTheCurrencyMissing()
	{
		StartPlayer();
		ulong bucks = Bucks;
		// The bucks are added on the client only. The server keeps its own balance, and after the
		// restart that balance is unchanged.
		PlayerData.Instance.AddHardCurrency(100);
		GameManager.Instance.BuyBag(BagData.BagCategory.vip);
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "ShopScrollerPage");
		Assert.False(UIRoot.Instance.waitingPanelGo.activeSelf);
		// The refused purchase records no VIP bag (3002).
		Assert.Null(PlayerData.Instance.GetBagsInfo(3002));

		Restart();
		Assert.Equal(bucks, Bucks);
	}
}
