// Stand-in for the game's server: the tiers' queues, the bot's seat when nobody else waits, and the results of bot matches.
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

		// Nobody else waits in the tier: the bot takes the seat when its timer ends.
		int ticket = Interlocked.Increment(ref session.QueueTicket);
		Send(session, new req { type = req.type_enum.bot_timer_start, bot_timer_start_data = new bot_timer_start { timer_ref = BotTimerMs } });
		new Timer(state => BotTimerEnded(session, ticket), null, BotTimerMs, Timeout.Infinite);
	}

	private void LeaveGameQueue(Session session)
	{
		lock (session.User)
			session.QueuedTier = 0;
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
		lock (user)
		{
			if (session.BotMatchTier == 0)
				return;

			var tier = Configuration.Entry("tiers", session.BotMatchTier);
			session.BotMatchTier = 0;
			bool won = result.player_wins > 0 && !result.quit_requested;
			prize = won ? (int)tier["prize"] : 0;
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
		Send(session, new req { type = req.type_enum.game_ended, game_ended_data = new game_ended { type = game_ended.type_enum.GAME_ENDED } });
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
}
