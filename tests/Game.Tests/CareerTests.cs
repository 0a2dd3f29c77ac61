using System;
using System.Collections.Generic;
using Mit_InApps;
using Soccer;
using UnityEngine;
using Xunit;

public class CareerTests : GameTest
{
	const string AchievementRow = "UIRoot/AchievementsPage/ScrollSection/scroller/scrollerContent/item2";

	public CareerTests()
	{
		// Bot turns come after 100 ms, which keeps the matches short.
		server.BotTimerMs = 100;
	}

	static ulong Coins { get { return PlayerData.Instance.userData.softCurrency.Value; } }
	static ulong Bucks { get { return PlayerData.Instance.userData.hardCurrency.Value; } }
	/// <summary>
	/// The server's own record of this user, checked beside the client's figures.
	/// </summary>
	User Guest { get { return server.Users.FindById(PlayerData.Instance.userData.id); } }

	/// <summary>
	/// Steps 0.1 s frames, about ten for RunFor(1f), since float rounding of t can add one. The
	/// short real sleep in each step lets work outside the engine go on.
	/// </summary>
	static void RunFor(float seconds)
	{
		for (float t = 0f; t < seconds; t += 0.1f)
		{
			EngineHost.Step(0.1f);
			System.Threading.Thread.Sleep(5);
		}
	}

	// The lucky shot from the main page, past its wind tutorial, to its enter popup.
	static void OpenLuckyShot()
	{
		Tap("UIRoot/MainPage OnLuckyShot");
		Assert.Equal("LuckyShotIngame", UIManager.Instance.ActivePageName);
		Tap("UIRoot/LuckyShotIngame OnTutorialButtonRelease");
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "LuckyShotEnterPopup");
	}

	// Plays from the enter popup: a swipe at the point, then the prize collected if one is won, back to the popup.
	static void Shoot(int x, int y)
	{
		Tap("UIRoot/LuckyShotEnterPopup Signal_OnPlayRelease");
		// A swipe made before inputs are enabled would be lost.
		RunUntil(() => GameplayManager.Get().GetStateData().playerInputs.inputsEnabled);
		Swipe(x, y);
		// A shot ends either with the prize feedback or with a popup when nothing is won.
		RunUntil(() => UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf || UIManager.Instance.FrontPopup != null);
		if (UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf)
		{
			RunFor(1.5f);
			Tap("UIRoot/acquisitionFeedback Signal_OnContinueRelease");
		}
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "LuckyShotEnterPopup");
	}

	// A career stage played from its panel against the bot, to the results.
	void PlayStage(int touchX, int touchY)
	{
		// Began and Ended at the stage's screen point make a tap on the career map; the page text
		// gives the point, such as "touch 160,1000".
		Tap("touch Began " + touchX + " " + touchY);
		Tap("touch Ended " + touchX + " " + touchY);
		Assert.True(UIRoot.Instance.careerTierPanel.gameObject.activeSelf);
		Tap("UIRoot/careerTierPanel Signal_OnPlayCareerTierRelease");
		PlayAgainstTheBot();
	}

	[Fact]
	public void AFreeLuckyShotAtTheTargetWinsItsPrizeOnTheServerAndInTheWallet()
	{
		StartPlayer();
		RunUntil(() => Shown("MainPage").Contains("Free lucky shot!"));
		ulong bucks = Bucks;
		OpenLuckyShot();
		Assert.Contains("Free shot", Shown(UIManager.Instance.FrontPopup));

		// 360,898 hits the target: the free shot wins 10 bucks.
		Shoot(360, 898);
		Assert.Equal(bucks + 10, Guest.Bucks);
		Assert.Equal(bucks + 10, Bucks);
		Assert.Equal(1, Guest.FreeLuckyShotsTaken);
	}

	[Fact]
	public void ASecondLuckyShotInsideTheTimerIsRefusedUnpaidAndTakenWhenPaid()
	{
		StartPlayer();
		ulong bucks = Bucks;
		OpenLuckyShot();
		Shoot(360, 898);
		// Once the free shot is used, the popup offers golden shots in its place.
		RunUntil(() => Shown(UIManager.Instance.FrontPopup).Contains("Golden shots"));

		// Without a payment, play is refused: a message shows and inputs stay off.
		Tap("UIRoot/LuckyShotEnterPopup Signal_OnPlayRelease");
		RunUntil(() => UIRoot.Instance.feedbackMessageGo.activeSelf);
		Assert.False(GameplayManager.Get().GetStateData().playerInputs.inputsEnabled);
		Tap("UIRoot/feedbackMessageGo Signal_OnCloseRelease");

		// Paid: three golden shots, which play for the golden prizes.
		InAppManager.PayNextPurchaseForTest();
		Shoot(360, 898);
		// 10 from the free shot and 20 from a golden hit on ring 0 make 30.
		Assert.Equal(bucks + 30, Guest.Bucks);
		Assert.Equal(bucks + 30, Bucks);
		Assert.Equal(new List<int> { 0 }, Guest.LuckyShotRingsWon);
		// Three golden shots are bought and one is played, which leaves 2.
		Assert.Equal(2, Guest.Products[9101]);
	}

	[Fact]
	public void ALuckyShotSessionThatWonNothingGetsTheConsolationPrize()
	{
		StartPlayer();
		ulong coins = Coins;
		OpenLuckyShot();
		// 110,1000 misses, so no ring is won.
		Shoot(110, 1000);
		Assert.Empty(Guest.LuckyShotRingsWon);
		RunFor(1f);
		Tap("UIRoot/LuckyShotEnterPopup Signal_OnCloseRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");
		// Closing a session that won nothing gives 25 coins.
		RunUntil(() => Coins == coins + 25);
		Assert.Equal(coins + 25, Guest.Coins);
	}

	[Fact]
	public void ACareerStageWonOpensTheNextAndItsPrizeIsCollectedOnTheCareerPage()
	{
		StartPlayer();
		Tap("UIRoot/MainPage PlayCareerClick");
		Assert.Contains("Penalty Rookie: 0 stars, touch 160,1000|Shooting Race: locked", Shown("Career3DPage"));
		ulong coins = Coins;

		// Up to three tries to win stage 101. Coins are read again after each try, so only the
		// stage prize counts below.
		for (int i = 0; i < 3 && !Guest.CareerStars.ContainsKey(101); i++)
		{
			PlayStage(160, 1000);
			Tap("UIRoot/RewardPage Signal_OnBackReleaseNew");
			Tap("UIRoot/MainPage PlayCareerClick");
			coins = Coins;
		}
		Assert.Contains("Shooting Race: 0 stars, touch 360,1000", Shown("Career3DPage"));
		// The prize panel shows, but the coins come only on Continue.
		RunUntil(() => UIRoot.Instance.prizeAcquiredPanel.gameObject.activeSelf);
		Assert.Contains("100 coins", Shown(UIRoot.Instance.prizeAcquiredPanel));
		ulong serverCoins = Guest.Coins;

		RunFor(1.5f);
		Tap("UIRoot/prizeAcquiredPanel Signal_OnContinueRelease");
		RunUntil(() => Guest.Coins == serverCoins + 100);
		Assert.Equal(coins + 100, Coins);
		RunUntil(() => !UIRoot.Instance.prizeAcquiredPanel.gameObject.activeSelf);
		// Once collected, the prize is no longer pending on the server.
		Assert.Empty(Guest.CareerPrizes);
	}

	[Fact]
	public void RefillingTheCareerMatchesChargesItsBucksAndTheServerRefusesItWithoutThem()
	{
		StartPlayer();
		// The server is set to no lives; the refill request brings its status to the client.
		Guest.CareerLives = 0;
		Guest.NextCareerLife = DateTime.UtcNow.AddHours(1);
		ServerConnection.Instance.SendCareerRefillRequest();
		RunUntil(() => !CareerManager.Instance.WaitingUpdateStatus);
		Tap("UIRoot/MainPage PlayCareerClick");
		Assert.Contains("Matches: 0/3", Shown("Career3DPage"));

		// With no matches, a stage offers the refill.
		Tap("touch Began 160 1000");
		Tap("touch Ended 160 1000");
		Assert.True(UIRoot.Instance.careerRefillPanel.gameObject.activeSelf);
		Assert.Contains("Refill the matches|5", Shown(UIRoot.Instance.careerRefillPanel));

		ulong bucks = Guest.Bucks;
		// Two bucks is below the refill price of 5.
		Guest.Bucks = 2;
		Tap("UIRoot/careerRefillPanel Signal_OnRefillRelease");
		// A refusal changes nothing, so a fixed second is run in place of a wait.
		RunFor(1f);
		Assert.Equal(0, CareerManager.Instance.Health);
		Assert.Equal(2UL, Guest.Bucks);

		Guest.Bucks = bucks;
		Tap("UIRoot/careerRefillPanel Signal_OnRefillRelease");
		RunUntil(() => CareerManager.Instance.Health == 3);
		Assert.Equal(bucks - 5, Guest.Bucks);
		Assert.Equal(bucks - 5, Bucks);
		// The refill product is bought and used in the same step, so none is left.
		Assert.Equal(0, Guest.Products[9201]);
	}

	[Fact]
	public void TheLeaderboardPanelsShowThePlayersLeagueAndItsPrizes()
	{
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnLeaderboardRelease");
		// The panel's texts are read as one string with '|' between them.
		Assert.Equal("Leaderboard|World|Bronze league|Levels 1 to 2|First place: 100 coins", Shown(UIManager.Instance.FrontPopup));

		Tap("UIRoot/LeaderboardPopup Signal_OnFriendsRelease");
		Tap("UIRoot/LeaderboardPopup Signal_OnInfoRelease");
		Assert.Contains("Friends ranking", Shown(UIRoot.Instance.leaderboardInfoPanel));
		Tap("UIRoot/leaderboardInfoPanel Signal_OnCloseRelease");

		Tap("UIRoot/LeaderboardPopup Signal_OnLeagueInfoRelease");
		string leagues = Shown(UIRoot.Instance.leaderboardInfoLeaguePanel);
		Assert.Contains("Hall of fame league|Levels 19 to 99|50", leagues);
		Assert.Contains("Bronze league|Levels 1 to 2|100", leagues);
		// Only the player's Bronze box, at index 9, has the stroke.
		Assert.True(UIRoot.Instance.leaderboardInfoLeaguePanel.leaderboardInfoLeagueBoxList[9].stroke.activeSelf);
		Assert.False(UIRoot.Instance.leaderboardInfoLeaguePanel.leaderboardInfoLeagueBoxList[0].stroke.activeSelf);
	}

	[Fact]
	public void ACompetitionThatEndedGivesTheLeaguePrizeOfThePlaceOnce()
	{
		// A one-second competition ends during the 1.1 s sleep below.
		server.CompetitionSeconds = 1;
		StartPlayer();
		// One win puts the player in first place of the league.
		Guest.GamesWon++;
		// The welcome bonus of the next sessions is not due yet.
		Guest.NextWelcomeBonus = long.MaxValue / 2;
		System.Threading.Thread.Sleep(1100);
		ulong coins = Guest.Coins;

		EngineHost.Reset();
		StartPlayer();
		// The server pays the prize when the session starts, but the client adds it only on
		// Continue.
		Assert.Equal(coins + 100, Guest.Coins);
		RunUntil(() => UIRoot.Instance.prizeAcquiredPanel.gameObject.activeSelf);
		Assert.Contains("You finished in place 1 of your league.|100 coins", Shown(UIRoot.Instance.prizeAcquiredPanel));
		Assert.Equal(coins, Coins);
		RunFor(1.5f);
		Tap("UIRoot/prizeAcquiredPanel Signal_OnContinueRelease");
		Assert.Equal(coins + 100, Coins);

		// The next competition was played with no wins: its end gives nothing.
		System.Threading.Thread.Sleep(1100);
		EngineHost.Reset();
		StartPlayer();
		RunFor(1f);
		Assert.False(UIRoot.Instance.prizeAcquiredPanel.gameObject.activeSelf);
		Assert.Equal(coins + 100, Guest.Coins);
	}

	[Fact]
	public void AnAchievementReachedByALuckyShotIsShownAndItsRewardCollectedOnce()
	{
		StartPlayer();
		OpenLuckyShot();
		Shoot(360, 898);
		// Level 101 of the achievement is waiting to be collected.
		RunUntil(() => Guest.AchievementLevelsToCollect.Contains(101));
		Tap("UIRoot/LuckyShotEnterPopup Signal_OnCloseRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");

		Tap("UIRoot/MainPage Signal_OnUserClick");
		Tap("UIRoot/UserProfilePanel Signal_OnAchievementsRelease");
		RunUntil(() => Shown(UIRoot.Instance.AchievementsPanel).Contains("Collect|Lucky shooter: take lucky shots|1 / 2"));
		ulong coins = Coins;
		Tap(AchievementRow + " Signal_OnCollectRelease");
		RunUntil(() => Coins == coins + 50);
		Assert.Equal(coins + 50, Guest.Coins);

		// A second collect is refused, and the server's coins stay the same.
		Tap(AchievementRow + " Signal_OnCollectRelease");
		RunUntil(() => UIRoot.Instance.feedbackMessageGo.activeSelf);
		Assert.Contains("This reward can't be collected.", Shown(UIRoot.Instance.feedbackMessageGo.transform));
		Assert.Equal(coins + 50, Guest.Coins);
	}

}
