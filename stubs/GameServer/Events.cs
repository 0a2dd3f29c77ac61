// Stand-in for the game's server: the special events' calendar, each user's runs (entry, stages, lives, cups), the VIP pass and the world cup's season, from the game's configuration.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using soccer;

// A user's run in one event: the stage to win next, the lives left, the cups won before and the season's points.
public class EventRun
{
	public bool Playing;
	public int StageId;
	public uint Lives;
	public int MaxStageId;
	public int PreviousStageId;
	public int Attempts;
	public int StartLevel;
	public bool RefillUsed;
	public List<int> Counters = new List<int>();
	public List<int> VipCounters = new List<int>();
	public bool VipPassConsumed;
	public long Points;
	public bool SeasonRewarded;
}

public partial class GameServer
{
	// Seconds added to the server's clock on the events' calendar (GAME_EVENTS_AT; a test may move it on).
	public double EventClockOffset = double.Parse(Environment.GetEnvironmentVariable("GAME_EVENTS_AT") ?? "0", System.Globalization.CultureInfo.InvariantCulture);

	// Seconds an ended event stays visible for its rewards.
	private const int EndedEventVisibleSecs = 86400;

	private static readonly Dictionary<int, SpecialEventDescription> specialEvents = Configuration.Root["specialEvents"].ToObject<Dictionary<int, SpecialEventDescription>>();
	private readonly DateTime eventClockStart = DateTime.UtcNow;

	private double EventClock
	{
		get { return (DateTime.UtcNow - eventClockStart).TotalSeconds + EventClockOffset; }
	}

	private static IEnumerable<JToken> Calendar
	{
		get { return Configuration.Root["specialEventCalendar"]; }
	}

	// The event announced or running now, and the one after it.
	private JToken CurrentEvent()
	{
		double now = EventClock;
		return Calendar.FirstOrDefault(e => (double)e["comingSoon"] <= now && now < (double)e["end"]);
	}

	private JToken NextEvent()
	{
		double now = EventClock;
		return Calendar.FirstOrDefault(e => (double)e["comingSoon"] > now);
	}

	private static EventRun Run(User user, int eventId)
	{
		EventRun run;
		if (!user.EventRuns.TryGetValue(eventId, out run))
			user.EventRuns[eventId] = run = new EventRun();
		return run;
	}

	// One counter a stage with prizes (or VIP prizes): the times its prize was won in the runs before.
	private static void FillCounters(EventRun run, SpecialEventDescription description)
	{
		while (run.Counters.Count < description.stages.Count(s => s.HasAnyPrize(0, 10)))
			run.Counters.Add(0);
		while (run.VipCounters.Count < description.stages.Count(s => s.HasAnyVipPrize(0, 10)))
			run.VipCounters.Add(0);
	}

	private cup_event_status_data EventStatus(User user, JToken entry)
	{
		int id = (int)entry["id"];
		SpecialEventDescription description = specialEvents[id];
		EventRun run = Run(user, id);
		FillCounters(run, description);
		double now = EventClock;
		var status = new cup_event_status_data
		{
			current_chapter_id = id,
			current_stage_id = run.Playing ? run.StageId : 0,
			secs_to_coming_soon = (long)Math.Floor((double)entry["comingSoon"] - now),
			secs_to_start = (long)Math.Floor((double)entry["start"] - now),
			secs_to_end = (long)Math.Floor((double)entry["uiEnd"] - now),
			secs_to_ui_end = (long)Math.Floor((double)entry["uiEnd"] - now),
			secs_to_end_session = (long)Math.Floor((double)entry["end"] - now),
			secs_to_last_continue = (long)Math.Floor((double)entry["end"] - now),
			lives = run.Lives,
			is_playing = run.Playing,
			max_stage_id = run.MaxStageId,
			previous_stage_id = run.PreviousStageId,
			attempt_count = run.Attempts,
			start_level = run.StartLevel,
			can_refill_life = run.Playing && run.Lives == 0 && !run.RefillUsed,
		};
		status.allowed_tier_ids.AddRange(Configuration.Root["tiers"].Children<JProperty>().Where(t => (string)t.Value["gameplayType"] == "Penaltykick" || (string)t.Value["gameplayType"] == "TargetRace").Select(t => int.Parse(t.Name)));
		status.winnings_count.AddRange(run.Counters);
		status.vip_winnings_count.AddRange(run.VipCounters);
		return status;
	}

	// The current and next events, and an ended event the user took part in, while it stays visible; the season's result once its world cup ended.
	private void AddSpecialEvents(session_state state, User user)
	{
		JToken current = CurrentEvent();
		JToken next = NextEvent();
		state.country_code = user.CountryCode;
		if (current != null)
			state.cup_event_status_list.Add(new cup_event_wrapped_data { cup_event_type = "current", cup_event_status = EventStatus(user, current) });
		if (next != null)
			state.cup_event_status_list.Add(new cup_event_wrapped_data { cup_event_type = "next", cup_event_status = EventStatus(user, next) });
		JToken ended = EndedEvent(user);
		if (ended != null)
			state.cup_event_visibility = new cup_event_visible_data { visible_chapter_id = (int)ended["id"], secs_to_end_visibility = (long)((double)ended["end"] + EndedEventVisibleSecs - EventClock) };
		if (current != null && IsSeason((int)current["id"]))
			state.seasonal_leaderboard_registration_data = new seasonal_leaderboard_registration { seasonal_leaderboard_id = "season" + current["id"] };
		state.seasonal_leaderboard_result_data = SeasonResult(user);
		state.user_coins = user.Coins;
		state.user_bucks = user.Bucks;
	}

	private JToken EndedEvent(User user)
	{
		double now = EventClock;
		return Calendar.LastOrDefault(e => (double)e["end"] <= now && now < (double)e["end"] + EndedEventVisibleSecs && Entered(user, (int)e["id"]));
	}

	private static bool Entered(User user, int eventId)
	{
		EventRun run;
		return user.EventRuns.TryGetValue(eventId, out run) && run.Attempts > 0;
	}

	private static bool IsSeason(int eventId)
	{
		return Configuration.Root["seasonalLeaderboardPrizes"][eventId.ToString()] != null;
	}

	// A request with no status asks for the current one; with one, the user enters (playing) or leaves the run
	// (not playing).
	private void EventStatusRequest(Session session, cup_event_status_data asked)
	{
		User user = session.User;
		var reply = new req { type = req.type_enum.cup_event_status_update };
		int coinsCharged = 0;
		JToken current = CurrentEvent();
		lock (user)
		{
			double now = EventClock;
			bool ongoing = current != null && (double)current["start"] <= now && now < (double)current["uiEnd"];
			if (asked != null && ongoing && asked.current_chapter_id == (int)current["id"])
			{
				SpecialEventDescription description = specialEvents[asked.current_chapter_id];
				EventRun run = Run(user, asked.current_chapter_id);
				if (asked.is_playing && !run.Playing && user.Level >= description.minEntryLevel)
					coinsCharged = EnterEvent(session, run, description);
				else if (!asked.is_playing && run.Playing)
					EndRun(run, description);
			}
			reply.cup_event_status_update_data = current != null ? EventStatus(user, current) : new cup_event_status_data();
		}
		if (coinsCharged > 0)
			SendCoins(session, -coinsCharged);
		Send(session, reply);
		SendSeasonalLeaderboard(session);
		SendSeasonResult(session);
	}

	// The entry takes the event's ticket the user holds, or the ticket's price from the balance; without
	// either the user stays out. Returns the coins charged.
	private int EnterEvent(Session session, EventRun run, SpecialEventDescription description)
	{
		User user = session.User;
		JToken ticket = Configuration.Entry("products", description.ticketProductId);
		int ticketId = (int)ticket["productId"];
		int price = 0;
		int owned;
		if (user.Products.TryGetValue(ticketId, out owned) && owned > 0)
		{
			user.Products[ticketId] = owned - 1;
			Send(session, new req { type = req.type_enum.user_info_update, user_info_update_data = new user_info_update { type = user_info_update.type_enum.SET_PRODUCTS, product_id = ticketId, delta_amount = -1, final_amount = owned - 1 } });
		}
		else
		{
			price = (int)ticket["price"];
			if (user.Coins < (ulong)price)
				return 0;
			user.Coins -= (ulong)price;
		}
		run.Playing = true;
		run.StageId = description.stages[0].stageId;
		run.PreviousStageId = 0;
		run.Lives = (uint)description.numberOfLifes;
		run.RefillUsed = false;
		run.Attempts++;
		run.StartLevel = user.Level;
		return price;
	}

	// The run is over, its stage won or not: each prize stage it passed counts one more win of its prize.
	private static void EndRun(EventRun run, SpecialEventDescription description, bool stageWon = false)
	{
		SpecialEventStageDescription reached = description.GetStageById(run.StageId);
		int prizeIndex = 0;
		int vipIndex = 0;
		foreach (SpecialEventStageDescription stage in description.stages)
		{
			bool passed = reached != null && (stage.stagePosition < reached.stagePosition || (stageWon && stage == reached));
			if (stage.HasAnyPrize(0, 10))
			{
				if (passed)
					run.Counters[prizeIndex]++;
				prizeIndex++;
			}
			if (stage.HasAnyVipPrize(0, 10))
			{
				if (passed && run.VipPassConsumed)
					run.VipCounters[vipIndex]++;
				vipIndex++;
			}
		}
		SpecialEventStageDescription record = description.GetStageById(run.MaxStageId);
		if (reached != null && (record == null || reached.stagePosition > record.stagePosition))
			run.MaxStageId = reached.stageId;
		run.Playing = false;
		run.PreviousStageId = run.StageId;
		run.StageId = 0;
		run.Lives = 0;
	}

	private static int CounterIndex(SpecialEventDescription description, SpecialEventStageDescription stage, bool vip)
	{
		return description.stages.Count(s => s.stagePosition < stage.stagePosition && (vip ? s.HasAnyVipPrize(0, 10) : s.HasAnyPrize(0, 10)));
	}

	// An event match is one queued as the event's (a tournament) while the user's run goes on.
	private void QueueEventMatch(Session session, enter_game_queue_request request)
	{
		lock (session.User)
			session.User.EventMatchQueued = request.game_type == enter_game_queue_request.game_type_enum.TOURNAMENT;
	}

	// An event match's result: a win moves the run to its next stage and pays the stage's prize and cup, a
	// loss takes a life; the last life lost offers the extra life once, after it the run is over.
	private void EventMatchEnded(Session session, bot_match_end result)
	{
		User user = session.User;
		JToken current = CurrentEvent();
		var rewards = new List<user_info_update>();
		lock (user)
		{
			if (!user.EventMatchQueued || current == null)
				return;
			user.EventMatchQueued = false;
			int id = (int)current["id"];
			SpecialEventDescription description = specialEvents[id];
			EventRun run = Run(user, id);
			if (!run.Playing)
				return;

			bool won = result.player_wins > 0 && !result.quit_requested;
			run.Points += result.player_points;
			SpecialEventStageDescription stage = description.GetStageById(run.StageId);
			SpecialEventStageDescription record = description.GetStageById(run.MaxStageId);
			if (won)
			{
				// A stage below the best one reached in the runs before pays no prize again.
				bool pays = record == null || stage.stagePosition >= record.stagePosition;
				if (pays && stage.HasAnyPrize(0, 10))
				{
					foreach (SpecialEventReward reward in stage.GetRewards(run.Counters[CounterIndex(description, stage, false)], run.StartLevel))
						rewards.Add(GrantReward(user, reward));
					if (stage.cup != SpecialEventCup.None && run.Counters[CounterIndex(description, stage, false)] == 0)
						rewards.Add(GrantReward(user, new SpecialEventReward(SpecialEventReward.Type.ExtraItem, string.Empty, 1, description.myCupItemId)));
				}
				if (pays && run.VipPassConsumed && stage.HasAnyVipPrize(0, 10))
					foreach (SpecialEventReward reward in stage.GetVipRewards(run.VipCounters[CounterIndex(description, stage, true)], run.StartLevel))
						rewards.Add(GrantReward(user, reward));
				SpecialEventStageDescription next = description.GetStageByPosition(stage.stagePosition + 1);
				run.PreviousStageId = run.StageId;
				if (next != null)
					run.StageId = next.stageId;
				else
					EndRun(run, description, true);
			}
			else if (!run.VipPassConsumed)
			{
				if (run.Lives > 0)
					run.Lives--;
				else
					EndRun(run, description);
				if (run.Lives == 0 && run.RefillUsed)
					EndRun(run, description);
			}
		}
		foreach (user_info_update update in rewards)
			Send(session, new req { type = req.type_enum.user_info_update, user_info_update_data = update });
		lock (user)
			Send(session, new req { type = req.type_enum.cup_event_status_update, cup_event_status_update_data = EventStatus(user, current) });
		SendSeasonalLeaderboard(session);
	}

	// The video placement of the extra life ("<userId>_cupevent_<platform>").
	private const string EventLifePlacement = "cupevent";

	private EventRun RunOfferingExtraLife(User user)
	{
		JToken current = CurrentEvent();
		EventRun run = current != null ? Run(user, (int)current["id"]) : null;
		return run != null && run.Playing && run.Lives == 0 && !run.RefillUsed ? run : null;
	}

	// A token for the video of the extra life the run's last lost match offers; false for another placement's.
	private bool EventLifeVideoToken(Session session, video_ads_token_request request)
	{
		User user = session.User;
		if (!request.sid.StartsWith(user.Id + "_" + EventLifePlacement + "_"))
			return false;
		var reply = new req { type = req.type_enum.video_ads_token_response, video_ads_token_response_data = new video_ads_token_response { token = Guid.NewGuid().ToString("N") } };
		lock (user)
		{
			if (RunOfferingExtraLife(user) != null)
				user.EventVideoTokens.Add(reply.video_ads_token_response_data.token);
			else
				reply = new req { type = req.type_enum.video_ads_response, video_ads_response_data = new video_ads_response { result = video_ads_response.video_result_id.StatusError, placement = video_ads_response.placement_id.CUP_EVENTS } };
		}
		Send(session, reply);
		return true;
	}

	// The extra life's video was watched: the run goes on with one life. False for another placement's token.
	private bool EventLifeVideoEnded(Session session, video_ads_end_request request)
	{
		User user = session.User;
		JToken current = CurrentEvent();
		lock (user)
		{
			if (!user.EventVideoTokens.Remove(request.token))
				return false;
			EventRun run = RunOfferingExtraLife(user);
			if (run != null)
			{
				run.Lives = 1;
				run.RefillUsed = true;
			}
		}
		Send(session, new req { type = req.type_enum.video_ads_response, video_ads_response_data = new video_ads_response { result = video_ads_response.video_result_id.OK, placement = video_ads_response.placement_id.CUP_EVENTS } });
		lock (user)
			Send(session, new req { type = req.type_enum.cup_event_status_update, cup_event_status_update_data = EventStatus(user, current) });
		return true;
	}

	// Coins and cash are added to the balance, an item to the products; the update tells the client the new amount.
	private static user_info_update GrantReward(User user, SpecialEventReward reward)
	{
		switch (reward.type)
		{
			case SpecialEventReward.Type.Coins:
				user.Coins += (ulong)reward.quantity;
				return new user_info_update { type = user_info_update.type_enum.SOFT_CURRENCY, product_id = 1, delta_amount = reward.quantity, final_amount = (int)user.Coins };
			case SpecialEventReward.Type.Cash:
				user.Bucks += (ulong)reward.quantity;
				return new user_info_update { type = user_info_update.type_enum.HARD_CURRENCY, product_id = 2, delta_amount = reward.quantity, final_amount = (int)user.Bucks };
			default:
				int owned;
				user.Products.TryGetValue(reward.id, out owned);
				user.Products[reward.id] = owned + reward.quantity;
				return new user_info_update { type = user_info_update.type_enum.SET_PRODUCTS, product_id = reward.id, delta_amount = reward.quantity, final_amount = owned + reward.quantity };
		}
	}

	// The VIP pass the store sold is used once for the current event: the VIP prizes of the stages the run passed
	// are paid, and the run keeps its lives from then on. Without the pass the request is refused.
	private void VipPassConsume(Session session)
	{
		User user = session.User;
		var response = new cup_event_vip_pass_response { result = cup_event_vip_pass_response.result_enum.GRANT_FAILED };
		JToken current = CurrentEvent();
		lock (user)
		{
			SpecialEventDescription description = current != null ? specialEvents[(int)current["id"]] : null;
			JToken pass = description != null && !string.IsNullOrEmpty(description.vipId) ? Configuration.Entry("vipPasses", description.vipId) : null;
			EventRun run = description != null ? Run(user, description.id) : null;
			if (pass != null && run.VipPassConsumed)
				response.result = cup_event_vip_pass_response.result_enum.ALREADY_UNLOCKED;
			else if (pass != null && Owns(user, (int)pass["vipProduct"], 1))
			{
				run.VipPassConsumed = true;
				FillCounters(run, description);
				SpecialEventStageDescription reached = description.GetStageById(run.StageId);
				foreach (SpecialEventStageDescription stage in description.stages.Where(s => reached != null && s.stagePosition < reached.stagePosition && s.HasAnyVipPrize(0, 10)))
					foreach (SpecialEventReward reward in stage.GetVipRewards(run.VipCounters[CounterIndex(description, stage, true)], run.StartLevel))
					{
						GrantReward(user, reward);
						response.vip_items_won.Add(new item_won { items_id = reward.type == SpecialEventReward.Type.Coins ? 1 : reward.type == SpecialEventReward.Type.Cash ? 2 : reward.id, quantity = reward.quantity });
					}
				response.result = cup_event_vip_pass_response.result_enum.eligible_for_vip_pass_consume;
			}
		}
		Send(session, new req { type = req.type_enum.CUP_EVENT_VIP_PASS, cup_event_vip_pass_response_data = response });
	}

	// A guest's country: the languages' flags in turn.
	public static string CountryOf(int guestNumber)
	{
		List<string> flags = Configuration.Root["languages"].Children<JProperty>().Select(l => (string)l.Value["languageIcon"]).ToList();
		return flags[(guestNumber - 1) % flags.Count];
	}

	// The countries ranked by the points their users won in the season's event.
	private List<leaderboard_country_entry> CountryRanking(int eventId)
	{
		var points = new Dictionary<string, ulong>();
		foreach (User user in users.All())
			lock (user)
			{
				if (Entered(user, eventId))
				{
					ulong sum;
					points.TryGetValue(user.CountryCode, out sum);
					points[user.CountryCode] = sum + (ulong)user.EventRuns[eventId].Points;
				}
			}
		uint rank = 0;
		return points.OrderByDescending(p => p.Value).ThenBy(p => p.Key).Select(p => new leaderboard_country_entry { rank = ++rank, country_code = p.Key, winnings = p.Value }).ToList();
	}

	// The running season's standings: the countries' ranking and the user's own points.
	private void SendSeasonalLeaderboard(Session session)
	{
		JToken current = CurrentEvent();
		if (current == null || !IsSeason((int)current["id"]))
			return;
		int id = (int)current["id"];
		var response = new seasonal_leaderboard_response { secs_to_next_update = 60, seasonal_leaderboard_registration_data = new seasonal_leaderboard_registration { seasonal_leaderboard_id = "season" + id } };
		response.country_leaderboard.AddRange(CountryRanking(id));
		lock (session.User)
			response.user_leaderboard = new leaderboard_entry { rank = UserRank(session.User, id), winnings = (ulong)Run(session.User, id).Points };
		Send(session, new req { type = req.type_enum.seasonal_leaderboard_response, seasonal_leaderboard_response_data = response });
	}

	// The user's place among the players of the same country.
	private uint UserRank(User user, int eventId)
	{
		long points = Run(user, eventId).Points;
		return (uint)(1 + users.All().Count(other => other != user && other.CountryCode == user.CountryCode && Entered(other, eventId) && other.EventRuns[eventId].Points > points));
	}

	// A season the user scored in ends with the prize of the user's country's place, in the top hundred's
	// column or the others'; it is paid once, into the balance.
	private seasonal_leaderboard_result SeasonResult(User user)
	{
		JToken ended = EndedEvent(user);
		if (ended == null || !IsSeason((int)ended["id"]))
			return null;
		int id = (int)ended["id"];
		EventRun run = Run(user, id);
		if (run.SeasonRewarded || run.Points == 0)
			return null;
		leaderboard_country_entry country = CountryRanking(id).First(c => c.country_code == user.CountryCode);
		uint rank = UserRank(user, id);
		JArray prizes = (JArray)Configuration.Root["seasonalLeaderboardPrizes"][id.ToString()];
		JToken row = prizes.FirstOrDefault(p => (string)p["rank"] == country.rank.ToString()) ?? prizes.Last;
		bool top = rank <= 100;
		bool cash = (bool)row[top ? "isTop100Cash" : "isOthersCash"];
		long amount = long.Parse((string)row[top ? "top100" : "others"]);
		if (cash)
			user.Bucks += (ulong)amount;
		else
			user.Coins += (ulong)amount;
		run.SeasonRewarded = true;
		return new seasonal_leaderboard_result
		{
			country_leaderboard = country,
			user_leaderboard = new leaderboard_entry { rank = rank, winnings = (ulong)run.Points },
			award = new leaderboard_award { amount = amount, type = cash ? leaderboard_award.result_type.HARD_CURRENCY : leaderboard_award.result_type.SOFT_CURRENCY },
		};
	}

	private void SendSeasonResult(Session session)
	{
		seasonal_leaderboard_result result;
		lock (session.User)
			result = SeasonResult(session.User);
		if (result != null)
			Send(session, new req { type = req.type_enum.seasonal_leaderboard_result, seasonal_leaderboard_result_data = result });
	}
}
