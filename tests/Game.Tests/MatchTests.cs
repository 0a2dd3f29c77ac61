using System;
using Soccer;
using Soccer.Player;
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	public MatchTests()
	{
		// A short bot timer lets bot matches start quickly.
		server.BotTimerMs = 100;
	}

	// Plays the tier against the bot from the main page, until the results show.
	void PlayTier(int tier)
	{
		Tap("UIRoot/MainPage Signal_OnPlayRelease");
		Tap("UIRoot/TiersPage/Tier" + tier + " Signal_OnPressed");
		PlayAgainstTheBot();
	}

	[Fact]
	public void ANewGuestPlaysTheTutorialMatchToTheMainPageAndTheServerKeepsItsState()
	{
		// With no tutorial states done, a new guest starts in the tutorial match.
		server.TutorialStatesDoneForNewGuests = 0;
		StartPlayer("TutorialInGamePage");
		var page = UIManager.Instance.GetPage("TutorialInGamePage").GetComponent<UIIngamePage>();
		var targets = GameplayManager.Get().GetStateData().targetsManager;
		while (UIManager.Instance.ActivePageName == "TutorialInGamePage")
		{
			Vector2 target = Soccer.Targets.TargetsManager.ScreenPoint(targets.GetActiveTargets()[0]);
			// Each swipe waits for its hit to count before the next, so no swipe is lost while the
			// shot plays.
			int hits = page.PlayerHits;
			Swipe((int)target.x, (int)target.y);
			RunUntil(() => page.PlayerHits == hits + 1);
			// The tutorial ends either on the main page or by enabling input for the next shot.
			RunUntil(() => UIManager.Instance.ActivePageName == "MainPage" || GameplayManager.Get().GetStateData().playerInputs.inputsEnabled);
		}
		Assert.Equal("MainPage", UIManager.Instance.ActivePageName);
		RunUntil(() => UIRoot.Instance.timedBagsPanel.gameObject.activeSelf);
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		// Tutorial state 0 is recorded on the server, and the index moves on to 1.
		RunUntil(() => user.CompletedTutorialStates.Contains(0));
		Assert.Equal(1, user.TutorialIndex);

		// A second start goes on from the next state: the match is not played again.
		EngineHost.Reset();
		StartPlayer();
		Frames(5, 0.1f);
		Assert.Equal("MainPage", UIManager.Instance.ActivePageName);
	}

	[Fact]
	public void ABotMatchFromTheTiersPageEndsOnTheRewardPageAndTheServerCreditsItsResult()
	{
		StartPlayer();
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		ulong coins = user.Coins;

		PlayTier(1);
		bool won = ServerConnection.Instance.CurrentEndGameStatus.GetGameWon();
		// Tier 1 costs 100 and pays 200 on a win. A win gives 1000 - 100 + 200 = 1100, and a loss
		// gives 900.
		int prize = won ? 200 : 0;
		Assert.Contains(won ? "You won!" : "You lost", Shown("RewardPage"));
		Assert.Contains("Coins won: " + prize, Shown("RewardPage"));
		RunUntil(() => user.GamesPlayed == 1);
		Assert.Equal(coins - 100 + (ulong)prize, user.Coins);
		RunUntil(() => PlayerData.Instance.userData.softCurrency.Value == user.Coins);

		Tap("UIRoot/RewardPage Signal_OnBackReleaseNew");
		Assert.Equal("MainPage", UIManager.Instance.ActivePageName);
		Assert.Equal(DALTETEC.Core.StringUtils.FormatGroupSeparator((int)user.Coins), Manager<CurrencyBarManager>.Get().CurrencyBar.tfSoftCurrency.text);
	}

	[Fact]
	public void AWonBotMatchGivesItsTiersTimedBagIntoAFreeSlotKeptByTheServer()
	{
		StartPlayer();
		PlayTier(1);
		Assert.Contains("You won!", Shown("RewardPage"));
		Assert.True(Manager<TimedBagManager>.Get().HaveWonTimedBag);
		// The won bag lands in the third slot, the first free one.
		Assert.Equal(3100, Manager<TimedBagManager>.Get().BagsSlots[2].data.id);

		EngineHost.Reset();
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnTimedBagsRelease");
		// All three slots are now full.
		Assert.StartsWith("Common timed bag|00:04|Premium timed bag|10:00|Common timed bag|00:04|Timed bags", Shown(UIRoot.Instance.timedBagsPanel));

		// With every slot taken, a won match's bag is one the user would have won.
		Tap("UIRoot/timedBagsPanel Signal_OnBackRelease");
		RunUntil(() => !UIRoot.Instance.timedBagsPanel.gameObject.activeSelf);
		PlayTier(1);
		Tap("UIRoot/RewardPage Signal_OnBackReleaseNew");
		PlayTier(1);
		Assert.Contains("You won!", Shown("RewardPage"));
		Assert.True(Manager<TimedBagManager>.Get().WhouldWonTimedBag);
		Assert.False(Manager<TimedBagManager>.Get().HaveWonTimedBag);
		// No slot was emptied or replaced by the later wins.
		Assert.All(server.Users.FindById(PlayerData.Instance.userData.id).TimedBags, Assert.NotNull);
	}

	[Fact]
	public void ATierTheUserCannotAffordIsRefusedAndAQuitMatchIsLost()
	{
		StartPlayer();
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		Tap("UIRoot/MainPage Signal_OnPlayRelease");
		// Tier 3 costs more than the 1000 coins, so the client returns to the main page and
		// nothing is charged.
		Tap("UIRoot/TiersPage/Tier3 Signal_OnPressed");
		RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");
		Assert.Equal(1000ul, user.Coins);
		Assert.Equal(0, user.GamesPlayed);

		Tap("UIRoot/MainPage Signal_OnPlayRelease");
		Tap("UIRoot/TiersPage/Tier2 Signal_OnPressed");
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");
		RunUntil(() => !UIRoot.Instance.IngamePage.IsCountdownActive());
		Tap("UIRoot/IngamePage Signal_BtPauseRelease");
		// Pausing stops game time, and quitting restores it.
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(UIManager.Instance.FrontPopup);
		Tap("UIRoot/IngamePage Signal_OnQuitRelease");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("RewardPage", UIManager.Instance.ActivePageName);
		Assert.Contains("You lost", Shown("RewardPage"));
		RunUntil(() => user.GamesPlayed == 1);
		// A quit match counts as a loss: the 250 tier-2 entry is kept, 1000 - 250 = 750.
		Assert.Equal(1000ul - 250, user.Coins);
		Assert.Equal(1, user.LossStreak);
	}

	[Fact]
	public void TwoBotMatchesDrawTheBotsPlayFromDifferentGenerators()
	{
		StartPlayer();
		PlayTier(1);
		// The seed of the first match, which the second must not reuse.
		int seed = GameplayManager.Get().GetStateData().randomSeed;
		Tap("UIRoot/RewardPage Signal_OnBackReleaseNew");

		PlayTier(1);
		Assert.NotEqual(seed, GameplayManager.Get().GetStateData().randomSeed);
	}

	[Fact]
	public void AShotScoresOnlyInsideTheFrameAndPastTheKeepersReachWhichShrinksWithPower()
	{
		// (600, 990) lands inside the frame. (650, 900) and (360, 790) map outside it.
		Vector3 corner = GameplayManager.AimPoint(new Vector2(600, 990));
		Assert.True(GameplayManager.IsOnTarget(new PlayerShots.ShotData { finalTarget = corner }));
		Assert.False(GameplayManager.IsOnTarget(new PlayerShots.ShotData { finalTarget = GameplayManager.AimPoint(new Vector2(650, 900)) }));
		Assert.False(GameplayManager.IsOnTarget(new PlayerShots.ShotData { finalTarget = GameplayManager.AimPoint(new Vector2(360, 790)) }));

		// The keeper dives 1.5 units short of the corner. A weak shot is within reach and a
		// full-power one is not.
		Vector3 dive = corner - new Vector3(1.5f, 0f, 0f);
		Assert.True(GameplayManager.IsSaved(new PlayerShots.ShotData { finalTarget = corner, strength = 0.2f }, dive));
		Assert.False(GameplayManager.IsSaved(new PlayerShots.ShotData { finalTarget = corner, strength = 1f }, dive));
		// A dive to the mirrored point is far from the shot, so it saves nothing.
		Assert.False(GameplayManager.IsSaved(new PlayerShots.ShotData { finalTarget = corner, strength = 0.2f }, -corner));
	}

	[Fact]
	public void TheMatchAnalyticsCountOnlyTheShotsBetweenThePostsAsInsideTheGoalArea()
	{
		SoccerAnalytics.EventsData.MatchData match = new SoccerAnalytics.EventsData.MatchData();
		match.OnShot(true, new PlayerShots.ShotData { finalTarget = GameplayManager.AimPoint(new Vector2(600, 990)) });
		// A shot outside the posts still counts as a shot, but not as inside the goal area.
		match.OnShot(true, new PlayerShots.ShotData { finalTarget = GameplayManager.AimPoint(new Vector2(700, 900)) });
		Assert.Equal(2, match.ShotsDone);
		Assert.Equal(1, match.ShotsInsideGoalArea);
	}
}
