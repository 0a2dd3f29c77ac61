using System;
using Soccer;
using UnityEngine;
using Xunit;

public class EventsTests : GameTest
{
	public EventsTests()
	{
		server.BotTimerMs = 100;
	}

	static string Shown(string name)
	{
		Transform shown = UIManager.Instance.transform.Find(name);
		return string.Join("|", Array.ConvertAll(shown.GetComponentsInChildren<UnityEngine.UI.Text>(false), t => t.text));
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

	User ThisUser()
	{
		return server.Users.FindById(PlayerData.Instance.userData.id);
	}

	// Opens the event from the main page's badge and enters it, as the enter popup's button does.
	void Enter()
	{
		RunUntil(() => UIRoot.Instance.MainPage.specialEventBadge.IsReadyToShow());
		Tap("UIRoot/MainPage/specialEventBadge Signal_OnEventTap false");
		RunUntil(() => UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.name == "SpecialEventEnterPopup");
		Tap("UIRoot/SpecialEventEnterPopup Signal_OnEnterRelease");
	}

	// Plays a shooting race of the run to its results: won with the bot kept from shooting, or lost by quitting.
	void PlayEventMatch(bool win)
	{
		Tap("UIRoot/SpecialEventProgressPage Signal_OnPlayRelease true");
		RunUntil(() => UIManager.Instance.ActivePageName == "MatchMakingPage");
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");
		RunUntil(() => !UIRoot.Instance.IngamePage.IsCountdownActive());
		if (win)
		{
			GameplayManager.Get().GetStateData().otherPlayerAI.enabled = false;
			var targets = GameplayManager.Get().GetStateData().targetsManager;
			while (UIManager.Instance.ActivePageName == "IngamePage")
			{
				if (GameplayManager.Get().GetStateData().playerInputs.inputsEnabled && targets.GetActiveTargets().Count > 0)
				{
					Vector2 target = Soccer.Targets.TargetsManager.ScreenPoint(targets.GetActiveTargets()[0]);
					Tap("touch Began 360 200");
					Tap("touch Moved " + (int)target.x + " " + (int)target.y);
					Tap("touch Ended " + (int)target.x + " " + (int)target.y);
				}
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
		Assert.Equal(coins - 500, ThisUser().Coins);
		Assert.True(ThisUser().EventRuns[1].Playing);
		Assert.Contains("Summer Cup", Shown("SpecialEventProgressPage"));
	}

	[Fact]
	public void AWonEventMatchMovesToTheNextStageAndTheCupRewardPageShowsTheCup()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		PlayEventMatch(true);
		Assert.Equal(12, ThisUser().EventRuns[1].StageId);
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventCupRewardPage");
		Assert.Contains("Bronze cup|300 coins", Shown("SpecialEventCupRewardPage"));
	}

	[Fact]
	public void TheLastLifeLostOffersTheExtraLifeAndRefusingItEndsTheRun()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		PlayEventMatch(false);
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
}
