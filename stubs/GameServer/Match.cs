// Stand-in for the game's server: the tiers' queues, the bot's seat when nobody else waits, and the results of bot matches;
// a match between two users waiting in one tier, relayed turn by turn, its end, a rematch and one side leaving.
using System;
using System.Collections.Generic;
using System.Threading;
using soccer;

public partial class GameServer
{
	// Milliseconds a player waits alone in a tier's queue before the bot takes the opponent's seat.
	public int BotTimerMs = 3000;

	// Tutorial states a new guest starts with done (a test may start past the tutorial).
	public int TutorialStatesDoneForNewGuests;

	private int matches;

	private void EnterGameQueue(Session session, enter_game_queue_request request)
	{
		User user = session.User;
		var tier = Configuration.Entry("tiers", request.tier_id);
		var result = new enter_game_queue_result();
		lock (user)
		{
			if (tier == null || user.Coins < (ulong)(int)tier["entryCost"])
			{
				result.result = enter_game_queue_result.result_enum.insufficient_funds;
				Send(session, new req { type = req.type_enum.enter_game_queue_response, enter_game_queue_response_data = result });
				return;
			}
			session.QueuedTier = request.tier_id;
			session.CareerStage = request.last_career_stage;
		}
		Send(session, new req { type = req.type_enum.enter_game_queue_response, enter_game_queue_response_data = result });
		if (Pair(session, request.tier_id))
			return;

		// Nobody else waits in the tier: the bot takes the seat when its timer ends.
		int ticket = Interlocked.Increment(ref session.QueueTicket);
		Send(session, new req { type = req.type_enum.bot_timer_start, bot_timer_start_data = new bot_timer_start { timer_ref = BotTimerMs } });
		new Timer(state => BotTimerEnded(session, ticket), null, BotTimerMs, Timeout.Infinite);
	}

	private void LeaveGameQueue(Session session)
	{
		lock (session.User)
			session.QueuedTier = 0;
		LeaveMatch(session, game_ended.type_enum.USER_ABORT);
	}

	// The entry is charged as the match starts.
	private void BotTimerEnded(Session session, int ticket)
	{
		User user = session.User;
		bot_match_start start;
		int entryCost;
		lock (user)
		{
			if (session.QueuedTier == 0 || session.QueueTicket != ticket)
				return;

			var tier = Configuration.Entry("tiers", session.QueuedTier);
			entryCost = (int)tier["entryCost"];
			if (user.Coins < (ulong)entryCost)
				return;

			user.Coins -= (ulong)entryCost;
			session.BotMatchTier = session.QueuedTier;
			session.QueuedTier = 0;
			start = new bot_match_start { type = (string)tier["botDifficulty"], motivation = "no_opponent", match_id = "match" + Interlocked.Increment(ref matches), career_stage = session.CareerStage, weather_condition = "sun" };
		}
		SendCoins(session, -entryCost);
		Send(session, new req { type = req.type_enum.bot_match_start, bot_match_start_data = start });
	}

	// A bot match's result: a win that was not quit earns the tier's prize; the match ends.
	private void BotMatchEnded(Session session, bot_match_end result)
	{
		User user = session.User;
		int prize;
		timed_bag_info timedBag;
		lock (user)
		{
			if (session.BotMatchTier == 0)
				return;

			var tier = Configuration.Entry("tiers", session.BotMatchTier);
			session.BotMatchTier = 0;
			bool won = result.player_wins > 0 && !result.quit_requested;
			prize = won ? (int)tier["prize"] : 0;
			timedBag = won ? WonTimedBag(user, tier) : null;
			user.Coins += (ulong)prize;
			user.Xp += (int)tier[won ? "xpWin" : "xpLoss"];
			user.Level = 1 + user.Xp / 100;
			user.GamesPlayed++;
			user.GoalsScored += result.player_points;
			if (won)
				user.GamesWon++;
			user.LossStreak = won ? 0 : user.LossStreak + 1;
		}
		if (prize > 0)
			SendCoins(session, prize);
		EventMatchEnded(session, result);
		Send(session, new req { type = req.type_enum.game_ended, game_ended_data = new game_ended { type = game_ended.type_enum.GAME_ENDED, timed_bag_info = timedBag } });
		CareerStageEnded(session, result);
	}

	// Tells the client its new coin balance.
	private void SendCoins(Session session, int delta)
	{
		var update = new user_info_update { type = user_info_update.type_enum.SOFT_CURRENCY, product_id = 1, delta_amount = delta, final_amount = (int)session.User.Coins };
		Send(session, new req { type = req.type_enum.user_info_update, user_info_update_data = update });
	}

	private void TutorialShown(Session session, tutorial_shown shown)
	{
		lock (session.User)
		{
			session.User.TutorialIndex = shown.index;
			session.User.CompletedTutorialStates.Clear();
			session.User.CompletedTutorialStates.AddRange(shown.completed_states);
		}
	}

	// A match between two users: the sessions and users in its seats, each seat's points and kicks, and the turn.
	private class Match
	{
		public string Id;
		public int Tier;
		public bool Penalties;
		public readonly Session[] Seats = new Session[2];
		public readonly User[] Users = new User[2];
		public readonly int[] Points = new int[2];
		public readonly int[] Shots = new int[2];
		public readonly bool[] Confirmed = new bool[2];
		public readonly bool[] TurnEnded = new bool[2];
		// The seat that kicks this turn of the penalties.
		public int Attacker;
		// The shooting race's clock ran out on a draw: the next point ends it.
		public bool ExtraTime;
		public Timer Clock;
		public bool Over;
	}

	// The version of the client the Players run (ServerConnection.CLIENT_VERSION).
	private const string ClientVersion = "1";

	// The sessions that entered a tier's queue; those that left it or were paired are dropped as the queue is read.
	// It is also the lock of every match between two users.
	private readonly List<Session> waiting = new List<Session>();
	private readonly Random random = new Random();

	// Another user waits in the tier: both leave the queue, are charged the entry, and play each other.
	private bool Pair(Session session, int tierId)
	{
		ulong entryCost = (ulong)(int)Configuration.Entry("tiers", tierId)["entryCost"];
		lock (waiting)
		{
			waiting.RemoveAll(s => s.QueuedTier == 0 || s == session);
			foreach (Session other in waiting)
				if (other.User != session.User && TakeFromQueue(other, tierId, entryCost))
				{
					waiting.Remove(other);
					if (TakeFromQueue(session, tierId, entryCost))
						StartMatch(other, session, tierId);
					return true;
				}
			waiting.Add(session);
			return false;
		}
	}

	private static bool TakeFromQueue(Session session, int tierId, ulong entryCost)
	{
		lock (session.User)
		{
			if (session.QueuedTier != tierId || session.User.Coins < entryCost)
				return false;
			session.QueuedTier = 0;
			session.User.Coins -= entryCost;
			return true;
		}
	}

	// Each side hears of the other, its looks and the match's seed; it confirms the start once it has shown them.
	private void StartMatch(Session first, Session second, int tierId)
	{
		var tier = Configuration.Entry("tiers", tierId);
		var match = new Match { Id = "match" + Interlocked.Increment(ref matches), Tier = tierId, Penalties = (string)tier["gameplayType"] == "Penaltykick" };
		int seed = random.Next();
		match.Seats[0] = first;
		match.Seats[1] = second;
		for (int seat = 0; seat < 2; seat++)
		{
			Session session = match.Seats[seat];
			match.Users[seat] = session.User;
			session.Match = match;
			session.Seat = seat;
			session.LastMatch = null;
			session.RematchAsked = false;
		}
		for (int seat = 0; seat < 2; seat++)
		{
			User opponent = match.Users[1 - seat];
			var starting = new game_starting
			{
				user_id = seat,
				match_id = match.Id,
				random_seed = seed,
				opponent_id = opponent.Id,
				opponent_display_name = opponent.DisplayName,
				opponent_level = opponent.Level,
				opponent_client_version = ClientVersion,
				opponent_selected_slots = opponent.SelectedSlots,
				opponent_customization = new player_customization(),
				opponent_back_writing = new player_customization(),
				match_duration = match.Penalties ? 0 : (int)tier["matchDuration"] * 1000,
				game_metadata = new game_metadata { tier_id = tierId, weather_condition = "sun", eligible_for_leaderboard_winnings = true },
			};
			lock (opponent)
				foreach (int slot in CustomizationSlots)
				{
					string equipped;
					if (opponent.EquippedItems.TryGetValue(slot, out equipped))
						starting.opponent_customization.equipped_items.Add(new customization_info { slot_id = slot, equipped_items = equipped });
					if (opponent.BackWriting.TryGetValue(slot, out equipped))
						starting.opponent_back_writing.equipped_items.Add(new customization_info { slot_id = slot, equipped_items = equipped });
				}
			SendCoins(match.Seats[seat], -(int)tier["entryCost"]);
			Send(match.Seats[seat], new req { type = req.type_enum.game_starting, game_starting_data = starting });
		}
	}

	// Once both sides confirmed, the match starts: a side drawn at random kicks first; a shooting race runs on the clock.
	private void ConfirmGameStart(Session session)
	{
		lock (waiting)
		{
			Match match = session.Match;
			if (match == null || match.Over || match.Confirmed[session.Seat])
				return;
			match.Confirmed[session.Seat] = true;
			if (!match.Confirmed[1 - session.Seat])
				return;

			var tier = Configuration.Entry("tiers", match.Tier);
			match.Attacker = random.Next(2);
			for (int seat = 0; seat < 2; seat++)
				Send(match.Seats[seat], new req { type = req.type_enum.game_started_notification, game_started_data = new game_started
				{
					starting_player_id = match.Users[match.Attacker].Id,
					countdown = Countdown,
					turn_timeout = (int)tier["turnTimeout"] * 1000,
					target_window = TargetWindow,
					server_timestamp = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
					player_rtt = match.Seats[seat].Rtt,
					opponent_rtt = match.Seats[1 - seat].Rtt,
				} });
			if (!match.Penalties)
				match.Clock = new Timer(state => ClockEnded(match), null, Countdown + StartWait + (int)tier["matchDuration"] * 1000, Timeout.Infinite);
		}
	}

	// Milliseconds of the countdown before play, of the clients' wait before it, and seconds a race's target stays open.
	private const int Countdown = 3000;
	private const int StartWait = 1000;
	private const double TargetWindow = 2;

	// What one side sends for the other: its shot, a chat face, its app minimized, a referee's question or verdict.
	private void Relay(Session session, req request)
	{
		lock (waiting)
		{
			Match match = session.Match;
			if (match == null || match.Over)
				return;
			request.rtt_data = session.Rtt;
			Send(match.Seats[1 - session.Seat], request);
		}
	}

	// The keeper's dive goes to the kicker, whose client judges the kick against it.
	private void Plunge(Session session, req request)
	{
		Relay(session, new req { type = req.type_enum.goalkeeper_outcome, goalkeeper_outcome_data = request.goalkeeper_outcome_data });
	}

	// The kicker's (or a racer's) client tells how its shot went: the point is counted and the other side is told.
	private void ShotReported(Session session, shot_outcome reported)
	{
		lock (waiting)
		{
			Match match = session.Match;
			if (match == null || match.Over || (match.Penalties && match.Attacker != session.Seat))
				return;
			bool scored = reported.scoring_player_id == "1";
			int points = scored ? Math.Max(1, reported.total_points) : 0;
			match.Points[session.Seat] += points;
			match.Shots[session.Seat]++;
			var outcome = new shot_outcome { type = shot_outcome.type_enum.SCORED_POSSESS, scoring_player_id = scored ? "1" : "0", total_points = points };
			Send(match.Seats[1 - session.Seat], new req { type = req.type_enum.shot_outcome, shot_outcome_data = outcome, rtt_data = session.Rtt });
			if (match.ExtraTime && scored)
				EndMatch(match, session.Seat);
		}
	}

	// A racer's turn ends on its own; a kick's turn once both sides ended it, then the roles swap or the penalties end.
	private void TurnEnded(Session session, req request)
	{
		lock (waiting)
		{
			session.Rtt = request.rtt_data;
			Match match = session.Match;
			if (match == null || match.Over)
				return;
			var tier = Configuration.Entry("tiers", match.Tier);
			if (!match.Penalties)
			{
				SendTurnStart(match, session.Seat, false, (int)tier["turnTimeout"]);
				return;
			}
			match.TurnEnded[session.Seat] = true;
			if (!match.TurnEnded[1 - session.Seat])
				return;
			match.TurnEnded[0] = match.TurnEnded[1] = false;
			if (PenaltiesOver(match.Points, match.Shots, (int)tier["pointsToWin"]))
			{
				EndMatch(match, match.Points[0] > match.Points[1] ? 0 : 1);
				return;
			}
			match.Attacker = 1 - match.Attacker;
			for (int seat = 0; seat < 2; seat++)
				SendTurnStart(match, seat, true, (int)tier["turnTimeout"]);
		}
	}

	private void SendTurnStart(Match match, int seat, bool swapRoles, int turnTimeout)
	{
		var start = new turn_start { swap_roles = swapRoles, turn_timeout = turnTimeout * 1000, player_points = match.Points[seat], opponent_points = match.Points[1 - seat] };
		Send(match.Seats[seat], new req { type = req.type_enum.turn_start, turn_start_data = start, rtt_data = match.Seats[1 - seat].Rtt });
	}

	// The penalties are over once a side can no longer be caught within the kicks each has left of the first pointsToWin,
	// and past those when a pair of kicks leaves one side ahead.
	private static bool PenaltiesOver(int[] points, int[] shots, int pointsToWin)
	{
		if (shots[0] >= pointsToWin && shots[1] >= pointsToWin)
			return shots[0] == shots[1] && points[0] != points[1];
		return points[0] + Math.Max(0, pointsToWin - shots[0]) < points[1] || points[1] + Math.Max(0, pointsToWin - shots[1]) < points[0];
	}

	// The shooting race's time is up: the side ahead wins; on a draw, extra time starts a moment later on the clients' clock.
	private void ClockEnded(Match match)
	{
		lock (waiting)
		{
			if (match.Over)
				return;
			if (match.Points[0] != match.Points[1])
			{
				EndMatch(match, match.Points[0] > match.Points[1] ? 0 : 1);
				return;
			}
			match.ExtraTime = true;
			var extraTime = new shot_outcome { type = shot_outcome.type_enum.EXTRA_TIME, extra_time_start = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 4000 };
			foreach (Session seat in match.Seats)
				Send(seat, new req { type = req.type_enum.shot_outcome, shot_outcome_data = extraTime });
		}
	}

	// Both sides get the final score and the winner, the winner the tier's prize; then the match ends for both.
	private void EndMatch(Match match, int winner)
	{
		match.Over = true;
		var tier = Configuration.Entry("tiers", match.Tier);
		for (int seat = 0; seat < 2; seat++)
		{
			Session session = match.Seats[seat];
			session.Match = null;
			session.LastMatch = match;
			int prize = Credit(match.Users[seat], tier, seat == winner, match.Points[seat]);
			var outcome = new shot_outcome { type = shot_outcome.type_enum.MATCH_ENDED, winner_id = match.Users[winner].Id, final_player_points = match.Points[seat], final_opponent_points = match.Points[1 - seat] };
			Send(session, new req { type = req.type_enum.shot_outcome, shot_outcome_data = outcome });
			if (prize > 0)
				SendCoins(session, prize);
			PairedMatchEnded(session, seat == winner, match.Points[seat]);
			timed_bag_info timedBag = seat == winner ? WonTimedBag(match.Users[seat], tier) : null;
			Send(session, new req { type = req.type_enum.game_ended, game_ended_data = new game_ended { type = game_ended.type_enum.GAME_ENDED, timed_bag_info = timedBag } });
		}
	}

	// A paired match counts for the event's run or the career's stage it was entered for, as a bot match does.
	private void PairedMatchEnded(Session session, bool won, int points)
	{
		var result = new bot_match_end { player_wins = won ? 1 : 0, player_points = points, career_stage = session.CareerStage };
		session.CareerStage = 0;
		EventMatchEnded(session, result);
		CareerStageEnded(session, result);
	}

	// A result counts as a bot match's does: the prize and xp of a win, the games and goals, the loss streak.
	private static int Credit(User user, Newtonsoft.Json.Linq.JToken tier, bool won, int points)
	{
		lock (user)
		{
			int prize = won ? (int)tier["prize"] : 0;
			user.Coins += (ulong)prize;
			user.Xp += (int)tier[won ? "xpWin" : "xpLoss"];
			user.Level = 1 + user.Xp / 100;
			user.GamesPlayed++;
			user.GoalsScored += points;
			if (won)
				user.GamesWon++;
			user.LossStreak = won ? 0 : user.LossStreak + 1;
			return prize;
		}
	}

	// A side that leaves, drops its connection or falls out of sync loses; the other is told its opponent left, and wins.
	private void LeaveMatch(Session session, game_ended.type_enum reason)
	{
		lock (waiting)
		{
			Match match = session.Match;
			if (match == null || match.Over)
				return;
			match.Over = true;
			var tier = Configuration.Entry("tiers", match.Tier);
			Session other = match.Seats[1 - session.Seat];
			session.Match = other.Match = null;
			Credit(match.Users[session.Seat], tier, false, match.Points[session.Seat]);
			int prize = Credit(match.Users[other.Seat], tier, true, match.Points[other.Seat]);
			PairedMatchEnded(session, false, match.Points[session.Seat]);
			SendCoins(other, prize);
			PairedMatchEnded(other, true, match.Points[other.Seat]);
			Send(other, new req { type = req.type_enum.disconnect_game });
			Send(other, new req { type = req.type_enum.game_ended, game_ended_data = new game_ended { type = reason } });
		}
	}

	// The opponent's last reported round trip, for a side's latency check in a match.
	private double OpponentRtt(Session session)
	{
		lock (waiting)
			return session.Match != null ? session.Match.Seats[1 - session.Seat].Rtt : 0;
	}

	private void Desync(Session session)
	{
		LeaveMatch(session, game_ended.type_enum.OPPONENT_DISCONNECTED);
	}

	// The connection is gone: its queue, its match and a rematch with it end.
	private void Dropped(Session session)
	{
		if (session.User != null)
			lock (session.User)
				session.QueuedTier = 0;
		LeaveMatch(session, game_ended.type_enum.OPPONENT_DISCONNECTED);
		DeclineRematch(session);
	}

	// The last match's opponent is asked for a rematch; once both asked, the two play again in that tier. A side that
	// is gone, plays another match or can't pay the entry any more turns it down.
	private void RequestRematch(Session session, match_request request)
	{
		lock (waiting)
		{
			Match last = session.LastMatch;
			Session other = last != null ? last.Seats[1 - session.Seat] : null;
			if (other == null || other.LastMatch != last || !request.is_rematch)
			{
				Send(session, RematchDeclined(request.opponent_id, ""));
				return;
			}
			session.RematchAsked = true;
			if (!other.RematchAsked)
			{
				Send(other, new req { type = req.type_enum.match_request, match_request_data = new match_request { opponent_id = last.Users[session.Seat].Id, opponent_name = last.Users[session.Seat].DisplayName, tier_id = last.Tier, is_rematch = true } });
				return;
			}

			ulong entryCost = (ulong)(int)Configuration.Entry("tiers", last.Tier)["entryCost"];
			if (last.Users[0].Coins < entryCost || last.Users[1].Coins < entryCost)
			{
				DeclineRematch(session);
				Send(session, RematchDeclined(last.Users[other.Seat].Id, last.Users[other.Seat].DisplayName));
				return;
			}
			foreach (User user in last.Users)
				lock (user)
					user.Coins -= entryCost;
			StartMatch(last.Seats[0], last.Seats[1], last.Tier);
		}
	}

	// The rematch is off: the last match's opponent is told.
	private void DeclineRematch(Session session)
	{
		lock (waiting)
		{
			Match last = session.LastMatch;
			if (last == null)
				return;
			Session other = last.Seats[1 - session.Seat];
			session.LastMatch = null;
			session.RematchAsked = false;
			if (other.LastMatch != last)
				return;
			other.LastMatch = null;
			other.RematchAsked = false;
			Send(other, RematchDeclined(last.Users[session.Seat].Id, last.Users[session.Seat].DisplayName));
		}
	}

	private static req RematchDeclined(string opponentId, string opponentName)
	{
		return new req { type = req.type_enum.match_request_declined, match_request_declined_data = new match_request_declined { opponent_id = opponentId ?? "", opponent_display_name = opponentName, is_rematch = true } };
	}
}
