using System;
using Soccer;
using UnityEngine;
using Xunit;

public class EventsTests : GameTest
{
	public EventsTests()
	{
		// A short bot timer so event matches start without a long matchmaking wait.
		server.BotTimerMs = 100;
	}

	// A few frames with real time between them, for the server's answer already sent to arrive.
	static void Settle()
	{
		for (int i = 0; i < 20; i++)
		{
			EngineHost.Step(0.1f);
			System.Threading.Thread.Sleep(5);
		}
	}

	void Relaunch()
	{
		EngineHost.Reset();
		StartPlayer();
	}

	User ThisUser()
	{
		return server.Users.FindById(PlayerData.Instance.userData.id);
	}

	// Plays a shooting race of the run to its results: won with the bot kept from shooting, or lost by quitting.
	void PlayEventMatch(bool win, string progressPage = "SpecialEventProgressPage")
	{
		// Play is tapped on the given progress page with a true argument.
		Tap("UIRoot/" + progressPage + " Signal_OnPlayRelease true");
		RunUntil(() => UIManager.Instance.ActivePageName == "MatchMakingPage");
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");
		// Shots are only taken once the countdown has ended.
		RunUntil(() => !UIRoot.Instance.IngamePage.IsCountdownActive());
		if (win)
		{
			// With the bot's AI off it never scores, so hitting targets is enough to win.
			GameplayManager.Get().GetStateData().otherPlayerAI.enabled = false;
			var targets = GameplayManager.Get().GetStateData().targetsManager;
			while (UIManager.Instance.ActivePageName == "IngamePage")
			{
				// A swipe goes in only while input is enabled and a target is up. Otherwise frames
				// just pass.
				if (GameplayManager.Get().GetStateData().playerInputs.inputsEnabled && targets.GetActiveTargets().Count > 0)
				{
					Vector2 target = Soccer.Targets.TargetsManager.ScreenPoint(targets.GetActiveTargets()[0]);
					Tap("touch Began 360 200");
					Tap("touch Moved " + (int)target.x + " " + (int)target.y);
					Tap("touch Ended " + (int)target.x + " " + (int)target.y);
				}
				// Five frames and a short sleep per round let the shot and the server's answer
				// come in.
				Frames(5, 0.1f);
				System.Threading.Thread.Sleep(5);
			}
		}
		else
		{
			Tap("UIRoot/IngamePage Signal_BtPauseRelease");
			Tap("UIRoot/IngamePage Signal_OnQuitRelease");
		}
		RunUntil(() => UIManager.Instance.ActivePageName == "RewardPage");
	}

	// A new guest enters the event and wins its first stage: the cup reward page shows.
	void WinTheFirstStage()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		PlayEventMatch(true);
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventCupRewardPage");
		Settle();
	}

	[Fact]
	public void TheActiveEventShowsOnTheMainPage()
	{
		StartPlayer();
		Assert.Contains("Summer Cup|Ends in|", Shown("MainPage"));
	}

	[Fact]
	public void EnteringChargesTheTicketAndOpensTheProgressPage()
	{
		StartPlayer();
		ulong coins = ThisUser().Coins;
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		// Entering costs a 500-coin ticket on the server.
		Assert.Equal(coins - 500, ThisUser().Coins);
		Assert.True(ThisUser().EventRuns[1].Playing);
		Assert.Contains("Summer Cup", Shown("SpecialEventProgressPage"));

		// The first show opens the cup prizes once, where no stage ahead reads as received.
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "SpecialEventCupInfoPopup");
		SpecialEventCupPrizeInfo[] rows = UIManager.Instance.FrontPopup.GetComponentsInChildren<SpecialEventCupPrizeInfo>();
		Assert.NotEmpty(rows);
		Assert.All(rows, row => Assert.False(row.receivedGo.activeSelf));
	}

	[Fact]
	public void AWonEventMatchMovesToTheNextStageAndTheCupRewardPageShowsTheCup()
	{
		WinTheFirstStage();
		// A first-stage win moves the run on to stage 12.
		Assert.Equal(12, ThisUser().EventRuns[1].StageId);
		Assert.Contains("Bronze cup|300 coins", Shown("SpecialEventCupRewardPage"));
	}

	[Fact]
	public void AStagesCoinsReachTheBalanceShownAsItsCardTurns()
	{
		WinTheFirstStage();
		// The stage's 300 coins are already on the server. The client shows them only once the
		// card turns.
		Assert.Equal(ThisUser().Coins - 300, PlayerData.Instance.userData.softCurrency.Value);
		Tap("UIRoot/SpecialEventCupRewardPage TapCards");
		RunUntil(() => UIRoot.Instance.SpecialEventCupReward.ShownAllCards());
		Settle();
		Assert.Equal(ThisUser().Coins, PlayerData.Instance.userData.softCurrency.Value);
	}

	[Fact]
	public void AStagesCoinsReachTheBalanceWhenTheCupPageIsLeftBeforeItsCardTurns()
	{
		WinTheFirstStage();
		Tap("UIRoot/SpecialEventCupRewardPage Signal_OnBackRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		Assert.Equal(ThisUser().Coins, PlayerData.Instance.userData.softCurrency.Value);
	}

	[Fact]
	public void TheLastStageWonShowsTheGoldCupPage()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		// The run has won its way to the last stage; the next start shows it there.
		ThisUser().EventRuns[1].StageId = 13;
		Relaunch();
		// The welcome bonus feedback appears first and must be continued past before the badge is
		// usable.
		RunUntil(() => UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Frames(15, 0.1f);
		Tap("UIRoot/acquisitionFeedback Signal_OnContinueRelease");
		RunUntil(() => UIRoot.Instance.MainPage.specialEventBadge.IsReadyToShow());
		Tap("UIRoot/MainPage/specialEventBadge Signal_OnEventTap false");
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		PlayEventMatch(true);
		Assert.False(ThisUser().EventRuns[1].Playing);
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventCupRewardPage");
		Assert.Contains("Gold cup|", Shown("SpecialEventCupRewardPage"));
	}

	[Fact]
	public void TheLastLifeLostOffersTheExtraLifeAndRefusingItEndsTheRun()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		PlayEventMatch(false);
		// A run starts with two lives, and the quit match leaves one.
		RunUntil(() => ThisUser().EventRuns[1].Lives == 1);
		Tap("UIRoot/RewardPage Signal_OnBackReleaseNew");
		// The main page's second visit shows what's new once.
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "WhatsNewPopup");
		Tap("UIRoot/WhatsNewPopup Signal_OnCloseButtonRelease");
		RunUntil(() => UIManager.Instance.FrontPopup == null);
		Tap("UIRoot/MainPage/specialEventBadge Signal_OnEventTap false");
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		PlayEventMatch(false);
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "extraLifePopup");
		Assert.Contains("Out of lives!", Shown("extraLifePopup"));

		Tap("UIRoot/extraLifePopup Signal_OnCloseRelease");
		RunUntil(() => !ThisUser().EventRuns[1].Playing && UIManager.Instance.FrontPopup == null);
		Settle();
		// Without a run the badge opens the event's enter popup again.
		Tap("UIRoot/RewardPage Signal_OnBackReleaseNew");
		Tap("UIRoot/MainPage/specialEventBadge Signal_OnEventTap false");
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "SpecialEventEnterPopup");
	}

	[Fact]
	public void EnteringWithoutTheTicketsPriceIsRefused()
	{
		StartPlayer();
		// The coins went elsewhere (another device): the server refuses the ticket and the shop opens on the coins.
		ThisUser().Coins = 400;
		Enter();
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "ShopScrollerPage");
		Settle();
		// The refused entry takes no coins and starts no run.
		Assert.Equal(400ul, ThisUser().Coins);
		Assert.False(ThisUser().EventRuns[1].Playing);
		Assert.Equal("MainPage", UIManager.Instance.ActivePageName);
	}

	[Fact]
	public void TheVipPassPanelOpensAndItsPurchaseEndsUnpaid()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		Tap("UIRoot/SpecialEventProgressPage/progressPanelContainer/specialEventVipProgressPanelPrefab(Clone) Signal_OnVipRelease");
		Assert.True(UIRoot.Instance.BecomeVipPanel.gameObject.activeSelf);
		Tap("UIRoot/BecomeVipPanel Signal_OnBuyVipPassRelease");
		RunUntil(() => UIRoot.Instance.feedbackMessageGo.activeSelf);
		Assert.Contains("The purchase could not be completed.", Shown("feedbackMessageGo"));
		// An unpaid purchase adds no product and consumes no pass.
		Assert.False(ThisUser().Products.ContainsKey(7150));
		Assert.False(ThisUser().EventRuns[1].VipPassConsumed);
	}

	[Fact]
	public void TheWorldCupsStartPopupAndProgressPageShowThePointsAndTheCountryRanking()
	{
		// At this clock offset the World Cup has not started, and its badge opens the start popup.
		server.EventClockOffset = 90000;
		StartPlayer();
		RunUntil(() => UIRoot.Instance.MainPage.wclBadge.IsReadyToShow());
		Tap("UIRoot/MainPage/wclBadge Signal_OnEventTap false");
		Assert.Equal("wcStartPopup", UIManager.Instance.FrontPopup.name);
		Assert.Contains("World Cup|Score for your country", Shown("wcStartPopup"));

		// The event starts; another country's player has scored in it.
		server.EventClockOffset = 94000;
		User other = server.Users.FindOrCreateGuest(null);
		other.EventRuns[2] = new EventRun { Attempts = 1, Points = 7 };
		Relaunch();
		RunUntil(() => UIRoot.Instance.MainPage.wclBadge.IsReadyToShow());
		Tap("UIRoot/MainPage/wclBadge Signal_OnEventTap false");
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "SpecialEventEnterPopup");
		Tap("UIRoot/SpecialEventEnterPopup Signal_OnEnterRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "WCLProgressPage");
		RunUntil(() => Shown("WCLProgressPage").Contains("Countries|#1 PT: 7 points\n#2 EN: 0 points (your country)"));

		PlayEventMatch(true, "WCLProgressPage");
		Tap("UIRoot/RewardPage Signal_OnBackReleaseNew");
		Tap("UIRoot/MainPage/wclBadge Signal_OnEventTap false");
		long points = ThisUser().EventRuns[2].Points;
		// After the win the user's points pass 7, so their country moves to first.
		Assert.True(points > 7);
		RunUntil(() => Shown("WCLProgressPage").Contains("#1 EN: " + points + " points (your country)\n#2 PT: 7 points"));
		Assert.Equal(points.ToString(), UIRoot.Instance.transform.Find("WCLProgressPage/pointCount").GetComponent<AnimatedTextUpdater>().text.text);
	}

	[Fact]
	public void TheWorldCupsRankingIsAskedForAgainOnceTheServersWaitRunsOut()
	{
		server.EventClockOffset = 94000;
		StartPlayer();
		User other = server.Users.FindOrCreateGuest(null);
		other.EventRuns[2] = new EventRun { Attempts = 1 };
		RunUntil(() => UIRoot.Instance.MainPage.wclBadge.IsReadyToShow());
		Tap("UIRoot/MainPage/wclBadge Signal_OnEventTap false");
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "SpecialEventEnterPopup");
		Tap("UIRoot/SpecialEventEnterPopup Signal_OnEnterRelease");
		RunUntil(() => Shown("WCLProgressPage").Contains("#2 PT: 0 points"));

		other.EventRuns[2].Points = 3;
		// The new points show only after the client asks the server again, once the server's wait
		// has run out.
		RunUntil(() => Shown("WCLProgressPage").Contains("#1 PT: 3 points"), 700);
	}

	[Fact]
	public void TheSeasonsEndShowsItsReward()
	{
		// The season is still running here. The later offset puts it past its end.
		server.EventClockOffset = 183500;
		StartPlayer();
		RunUntil(() => UIRoot.Instance.MainPage.wclBadge.IsReadyToShow());
		Tap("UIRoot/MainPage/wclBadge Signal_OnEventTap false");
		Tap("UIRoot/SpecialEventEnterPopup Signal_OnEnterRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "WCLProgressPage");
		PlayEventMatch(true, "WCLProgressPage");
		// The next session's welcome bonus is collected first.
		Relaunch();
		RunUntil(() => UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Tap("UIRoot/acquisitionFeedback Signal_OnContinueRelease");
		Settle();

		// After the season the award is in the server's balance; the client hands it out on the end page.
		server.EventClockOffset = 183700;
		Relaunch();
		RunUntil(() => UIRoot.Instance.MainPage.wclBadge.IsReadyToShow());
		ulong coins = PlayerData.Instance.userData.softCurrency.Value;
		Tap("UIRoot/MainPage/wclBadge Signal_OnEventTap false");
		Assert.Equal("wcEndedPage", UIManager.Instance.ActivePageName);
		Assert.Contains("World Cup|EN finished #1|Your points: " + ThisUser().EventRuns[2].Points + "|Reward: 800 coins", Shown("wcEndedPage"));
		// The 800-coin award reaches the shown balance when the end page opens, and then matches
		// the server.
		Assert.Equal(coins + 800, PlayerData.Instance.userData.softCurrency.Value);
		Assert.Equal(ThisUser().Coins, PlayerData.Instance.userData.softCurrency.Value);
	}

	[Fact]
	public void AVipPassThatThePaidStoreSoldIsConsumedOnceAndKeepsTheRunsLives()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		Tap("UIRoot/SpecialEventProgressPage/progressPanelContainer/specialEventVipProgressPanelPrefab(Clone) Signal_OnVipRelease");
		// Without this the store ends the purchase unpaid, as in the VIP panel check above.
		Mit_InApps.InAppManager.PayNextPurchaseForTest();
		Tap("UIRoot/BecomeVipPanel Signal_OnBuyVipPassRelease");
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "VipPassBoughtPopup");
		Assert.True(ThisUser().EventRuns[1].VipPassConsumed);

		// With the pass a lost match takes no life.
		Tap("UIRoot/VipPassBoughtPopup Signal_OnCollectVipPassRelease");
		RunUntil(() => UIManager.Instance.FrontPopup == null);
		PlayEventMatch(false);
		Settle();
		// With the pass, the lost match leaves the starting two lives.
		Assert.Equal(2u, ThisUser().EventRuns[1].Lives);
	}

	[Fact]
	public void TheExtraLifesVideoGivesTheRunOneMoreLife()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		// The run's last life is lost in the match below, which brings up the extra-life offer.
		ThisUser().EventRuns[1].Lives = 1;
		PlayEventMatch(false);
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "extraLifePopup");
		Tap("UIRoot/extraLifePopup Signal_OnVideoRelease");
		RunUntil(() => UIManager.Instance.FrontPopup == null);
		// The video restores the one life and keeps the run going.
		Assert.Equal(1u, ThisUser().EventRuns[1].Lives);
		Assert.True(ThisUser().EventRuns[1].Playing);
		Assert.False(UIRoot.Instance.waitingPanelGo.activeSelf);
	}
}
