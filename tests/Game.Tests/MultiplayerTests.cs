using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using soccer;
using Soccer;
using Xunit;

// A match between the Player and a second user. A process loads one boot scene, so the second side is
// a small client of the server's protocol, with the same framing, that plays its part of the turns.
public class MultiplayerTests : GameTest
{
	// The second user: a guest that queues in a tier and plays the kicks it is given; its own kicks miss,
	// and it dives at the middle of the goal line.
	class Opponent : IDisposable
	{
		/// <summary>
		/// Frames for this side travel on this connection; both the test thread and the reader
		/// thread write to it.
		/// </summary>
		readonly TcpClient client = new TcpClient();
		readonly GameDTO model = new GameDTO();
		public readonly List<req> Received = new List<req>();
		public string Id;
		bool attacking;

		public Opponent(int port)
		{
			client.Connect("127.0.0.1", port);
			// The reader starts before the first request so the session_state reply is already
			// being collected. As a background thread it cannot keep the test process alive.
			new Thread(Read) { IsBackground = true }.Start();
			Send(new req { type = req.type_enum.create_session, create_session_data = new create_session { authentication_token = "" } });
			// The user id comes from the session the server opens for this empty-token guest.
			Id = WaitFor(req.type_enum.session_state).session_state_data.user_id;
		}

		public void Send(req request)
		{
			// Send runs on the test thread and on the reader thread (through Play). The lock keeps
			// two length-prefixed frames from interleaving on the stream.
			lock (model)
				model.SerializeWithLengthPrefix(client.GetStream(), request, typeof(req), PrefixStyle.Base128, 0);
		}

		public void Queue(int tier)
		{
			Send(new req { type = req.type_enum.enter_game_queue_request, enter_game_queue_request_data = new enter_game_queue_request { tier_id = tier } });
		}

		public req WaitFor(req.type_enum type, Func<req, bool> condition = null)
		{
			// Polls 1000 times with a 5 ms sleep, about five seconds, then throws a
			// TimeoutException that names the awaited type.
			for (int i = 0; i < 1000; i++)
			{
				lock (Received)
				{
					// Received is never trimmed here, so an older message of the same type still
					// matches. Callers that need a fresh one clear the list first.
					req found = Received.Find(r => r.type == type && (condition == null || condition(r)));
					if (found != null)
						return found;
				}
				Thread.Sleep(5);
			}
			throw new TimeoutException(type.ToString());
		}

		void Read()
		{
			try
			{
				while (true)
				{
					// A null result means the stream ended. Closing the client makes the read
					// throw, and the empty catch ends the thread quietly.
					var got = (req)model.DeserializeWithLengthPrefix(client.GetStream(), null, typeof(req), PrefixStyle.Base128, 0);
					if (got == null)
						return;
					lock (Received)
						Received.Add(got);
					// Each message is recorded before this side answers it, so a WaitFor for it
					// cannot miss it.
					Play(got);
				}
			}
			catch (Exception)
			{
			}
		}

		// The turns as the client's handlers would play them.
		void Play(req got)
		{
			switch (got.type)
			{
			case req.type_enum.game_starting:
				Send(new req { type = req.type_enum.confirm_game_start_request });
				break;
			case req.type_enum.game_started_notification:
				// The first kick goes to whoever the server names as starter; each turn_start then
				// swaps the roles.
				attacking = got.game_started_data.starting_player_id == Id;
				Kick();
				break;
			case req.type_enum.turn_start:
				attacking = !attacking;
				Kick();
				break;
			case req.type_enum.shot_taken:
				// A default vector is the dive target for every shot the Player takes.
				Send(new req { type = req.type_enum.opponent_plunge_event, goalkeeper_outcome_data = new goalkeeper_outcome { target = new vector() } });
				break;
			case req.type_enum.goalkeeper_outcome:
				// When it attacks, this side reports the outcome of its own shot and then ends the
				// turn.
				Send(new req { type = req.type_enum.report_shot_outcome_request, shot_outcome_data = new shot_outcome { type = shot_outcome.type_enum.SCORED_POSSESS, scoring_player_id = "0" } });
				Send(new req { type = req.type_enum.END_TURN, turn_end_data = new turn_end() });
				break;
			case req.type_enum.shot_outcome:
				// Only a SCORED_POSSESS outcome of the Player's shot needs this side to end the
				// turn.
				if (got.shot_outcome_data.type == shot_outcome.type_enum.SCORED_POSSESS)
					Send(new req { type = req.type_enum.END_TURN, turn_end_data = new turn_end() });
				break;
			}
		}

		void Kick()
		{
			if (attacking)
				Send(new req { type = req.type_enum.shot_taken, shot_taken_data = new shot_taken { player_id = Id } });
		}

		public void Dispose()
		{
			client.Close();
		}
	}

	Opponent opponent;

	public MultiplayerTests()
	{
		// The bot never takes a seat here unless a test says so.
		server.BotTimerMs = 60000;
	}

	public override void Dispose()
	{
		// Tests that never pair leave opponent null.
		if (opponent != null)
			opponent.Dispose();
		base.Dispose();
	}

	// The Player and the second user queue in the first tier and are paired.
	void Pair()
	{
		StartPlayer();
		opponent = new Opponent(server.Port);
		// The opponent queues first, so the Player's entry into the same tier pairs the two.
		opponent.Queue(1);
		Tap("UIRoot/MainPage Signal_OnPlayRelease");
		Tap("UIRoot/TiersPage/Tier1 Signal_OnPressed");
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");
	}

	// The Player kicks at the far corner and dives anywhere until the match is over.
	void PlayToTheEnd()
	{
		// Capped at 40 rounds so a match that never ends fails at the last RunUntil instead of
		// looping forever.
		for (int i = 0; i < 40 && UIManager.Instance.ActivePageName == "IngamePage"; i++)
		{
			// Waits until the Player may give input or the match page has closed, whichever comes
			// first.
			RunUntil(() => UIManager.Instance.ActivePageName != "IngamePage" || GameplayManager.Get().GetStateData().playerInputs.inputsEnabled, 300);
			if (UIManager.Instance.ActivePageName == "IngamePage")
				Swipe(600, 990);
		}
		RunUntil(() => UIManager.Instance.ActivePageName == "RewardPage");
	}

	[Fact]
	public void TwoUsersInOneTierPlayEachOtherToTheResultAndTheServerCreditsTheWinner()
	{
		Pair();
		Assert.Equal(opponent.Id, Manager<OtherUserDataStorage>.Get().GetRealOpponentId());
		Assert.False(Manager<OtherUserDataStorage>.Get().GetCurrentOpponent().isBot);
		PlayToTheEnd();

		Assert.Contains("You won!", Shown("RewardPage"));
		Assert.Contains("Coins won: 200", Shown("RewardPage"));
		Assert.Contains("2 - 0", Shown("RewardPage"));
		string id = PlayerData.Instance.userData.id;
		Assert.Equal(id, opponent.WaitFor(req.type_enum.shot_outcome, r => r.shot_outcome_data.type == shot_outcome.type_enum.MATCH_ENDED).shot_outcome_data.winner_id);
		// The test waits for game_ended before it reads the server's users, so the result has been
		// credited by then.
		opponent.WaitFor(req.type_enum.game_ended);
		// Both start with 1000 and pay the tier's entry of 100; the winner gets 200, so 1000 - 100
		// + 200 = 1100.
		Assert.Equal(1000ul - 100 + 200, server.Users.FindById(id).Coins);
		Assert.Equal(1000ul - 100, server.Users.FindById(opponent.Id).Coins);
		Assert.Equal(1, server.Users.FindById(opponent.Id).LossStreak);
	}

	[Fact]
	public void ARematchTheOpponentAsksForIsShownAndRefused()
	{
		Pair();
		PlayToTheEnd();
		opponent.Send(new req { type = req.type_enum.match_request, match_request_data = new match_request { opponent_id = PlayerData.Instance.userData.id, opponent_name = "", tier_id = 1, is_rematch = true } });
		RunUntil(() => Shown("RewardPage").Contains("wants a rematch"));

		Tap("UIRoot/RewardPage Signal_OnRefuseRematchRelease");
		Assert.DoesNotContain("wants a rematch", Shown("RewardPage"));
		Assert.Equal(PlayerData.Instance.userData.id, opponent.WaitFor(req.type_enum.match_request_declined).match_request_declined_data.opponent_id);
		Assert.Equal(ClientState.Offgame, ServerConnection.Instance.CurrentState);
	}

	[Fact]
	public void AnOpponentWhoLeavesMidMatchLosesAndThePlayerWinsByDefault()
	{
		Pair();
		opponent.Send(new req { type = req.type_enum.leave_game_request });
		RunUntil(() => Shown("IngamePage").Contains("The opponent left the match"));
		RunUntil(() => UIManager.Instance.ActivePageName == "RewardPage");
		Assert.Contains("You won!", Shown("RewardPage"));
		Assert.DoesNotContain("Rematch", Shown("RewardPage"));
		Assert.Equal(1000ul - 100 + 200, server.Users.FindById(PlayerData.Instance.userData.id).Coins);
		Assert.Equal(1, server.Users.FindById(opponent.Id).GamesPlayed);
	}

	[Fact]
	public void ThePlayerWhoQuitsIsOfferedNoRematch()
	{
		Pair();
		RunUntil(() => !UIRoot.Instance.IngamePage.IsCountdownActive());
		Tap("UIRoot/IngamePage Signal_BtPauseRelease");
		Tap("UIRoot/IngamePage Signal_OnQuitRelease");
		Assert.Contains("You lost", Shown("RewardPage"));
		Assert.DoesNotContain("Rematch", Shown("RewardPage"));
	}

	[Fact]
	public void ARematchBothSidesAskForStartsAnotherMatchInTheTier()
	{
		Pair();
		PlayToTheEnd();
		Tap("UIRoot/RewardPage Signal_OnRematchRelease");
		Assert.Contains("Waiting for", Shown("RewardPage"));
		opponent.WaitFor(req.type_enum.match_request);
		// Clears the Player's rematch request and earlier messages so later waits only see what
		// follows the opponent's own request.
		lock (opponent.Received)
			opponent.Received.Clear();
		opponent.Send(new req { type = req.type_enum.match_request, match_request_data = new match_request { opponent_id = PlayerData.Instance.userData.id, opponent_name = "", tier_id = 1, is_rematch = true } });
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");
		// The opponent has paid the entry twice: 1000 - 100 - 100 = 800.
		Assert.Equal(1000ul - 100 - 100, server.Users.FindById(opponent.Id).Coins);
	}

	[Fact]
	public void AnEventMatchPairedWithAnotherUserCountsForTheRun()
	{
		StartPlayer();
		Enter();
		RunUntil(() => UIManager.Instance.ActivePageName == "SpecialEventProgressPage");
		opponent = new Opponent(server.Port);
		// The event match pairs in tier 2, so the opponent queues there.
		opponent.Queue(2);
		Tap("UIRoot/SpecialEventProgressPage Signal_OnPlayRelease true");
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");
		// Leaving right away ends the event match with the Player as winner.
		opponent.Send(new req { type = req.type_enum.leave_game_request });
		RunUntil(() => UIManager.Instance.ActivePageName == "RewardPage");
		Assert.Equal(12, server.Users.FindById(PlayerData.Instance.userData.id).EventRuns[1].StageId);
		RunUntil(() => Shown("RewardPage").Contains(" 1|/3"));
	}
}
