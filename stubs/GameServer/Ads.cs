// Stand-in for the game's server: rewarded videos (token, day's views, reward), free coins and the welcome bonus, from configuration.json.
using System;
using Newtonsoft.Json.Linq;
using soccer;

public partial class GameServer
{
	private const string ProgressivePlacement = "progressiveReward";

	// The section of the configuration file, or an empty one.
	private static JObject Config(string section)
	{
		return Configuration.Root[section] as JObject ?? new JObject();
	}

	private static long Now()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	// The session state's part of this area: the video ads, the free coins, the welcome bonus. The bonus welcomes a
	// player back: it is due from the user's second session on, once a cooldown, and credited here when it is.
	private static void AddAdsState(User user, session_state state)
	{
		state.server_props = "{\"unity_ads_new_flow\":true}";
		state.video_ads_status = VideoAdsStatus(user);
		state.free_coins_bonus = FreeCoinsBonus(user);

		JObject bonus = WelcomeBonusFor(user);
		user.Sessions++;
		if (bonus == null)
			return;
		long wait = user.Sessions > 1 ? Math.Max(0, user.NextWelcomeBonus - Now()) : (long)bonus["cooldown"];
		state.welcome_bonus_data = new welcome_bonus { seconds_to_next_bonus = wait, type = (int)bonus["id"] };
		if (wait == 0)
		{
			Credit(user, (string)bonus["prizeType"], (int)bonus["prizeAmount"]);
			state.user_coins = user.Coins;
			state.user_bucks = user.Bucks;
			user.NextWelcomeBonus = Now() + (long)bonus["cooldown"];
		}
	}

	// The welcome bonus whose levels hold the user's.
	private static JObject WelcomeBonusFor(User user)
	{
		foreach (var entry in Config("welcomeBonuses").Properties())
		{
			var bonus = (JObject)entry.Value;
			if (user.Level >= (int)bonus["minLevel"] && user.Level <= (int)bonus["maxLevel"])
				return bonus;
		}
		return null;
	}

	private static void Credit(User user, string type, int amount)
	{
		if (type == "cash")
			user.Bucks += (ulong)amount;
		else
			user.Coins += (ulong)amount;
	}

	// The progressive row: the next prize (from 1; past the last one the day's views are used up), the wait before the next view.
	private static video_ads VideoAdsStatus(User user)
	{
		JObject videoAds = Config("videoAds");
		var prizes = (JArray)videoAds["progressivePrizes"] ?? new JArray();
		var progressive = new video_progressive
		{
			prize_index = user.ProgressiveIndex,
			timestamp = (int)user.ProgressiveLastView,
			cooldown = user.ProgressiveIndex > prizes.Count ? (int)videoAds["progressiveResetSeconds"] : (int)videoAds["progressiveCooldown"],
		};
		foreach (JObject prize in prizes)
			progressive.prize_list.Add(new prize_item { type = (string)prize["type"], quantity = (int)prize["quantity"] });
		var interstitial = (JObject)videoAds["interstitial"];
		return new video_ads
		{
			video_progressive_reward_data = progressive,
			video_interstitial_data = interstitial == null ? null : new video_interstitial
			{
				num_sessions_to_skip = (int)interstitial["numSessionsToSkip"],
				max_per_session = (int)interstitial["maxPerSession"],
				match_rate = (int)interstitial["matchRate"],
			},
		};
	}

	private static bool ProgressiveViewAllowed(video_progressive progressive)
	{
		return progressive.prize_index <= progressive.prize_list.Count && progressive.timestamp + progressive.cooldown <= Now();
	}

	private static req VideoAdsRefusal(video_ads status, video_ads_response.video_result_id result)
	{
		return new req
		{
			type = req.type_enum.video_ads_response,
			video_ads_response_data = new video_ads_response { result = result, placement = video_ads_response.placement_id.PROGRESSIVE_REWARD, video_ads_data = status },
		};
	}

	// A token for one view of the user's own progressive placement ("<userId>_<placement>_<platform>"), while the day's views last.
	private void VideoAdsToken(Session session, video_ads_token_request request)
	{
		User user = session.User;
		video_ads status = VideoAdsStatus(user);
		if (!request.sid.StartsWith(user.Id + "_" + ProgressivePlacement + "_"))
			Send(session, VideoAdsRefusal(status, video_ads_response.video_result_id.StatusError));
		else if (!ProgressiveViewAllowed(status.video_progressive_reward_data))
			Send(session, VideoAdsRefusal(status, video_ads_response.video_result_id.Cooldown));
		else
		{
			string token = Guid.NewGuid().ToString("N");
			user.VideoTokens.Add(token);
			Send(session, new req { type = req.type_enum.video_ads_token_response, video_ads_token_response_data = new video_ads_token_response { token = token } });
		}
	}

	// A watched video: its token is spent, the next prize of the row credited and the row moved on.
	private void VideoAdsEnd(Session session, video_ads_end_request request)
	{
		User user = session.User;
		video_ads status = VideoAdsStatus(user);
		video_progressive progressive = status.video_progressive_reward_data;
		if (!user.VideoTokens.Remove(request.token))
		{
			Send(session, VideoAdsRefusal(status, video_ads_response.video_result_id.StatusError));
			return;
		}
		if (!ProgressiveViewAllowed(progressive))
		{
			Send(session, VideoAdsRefusal(status, video_ads_response.video_result_id.Cooldown));
			return;
		}
		prize_item prize = progressive.prize_list[progressive.prize_index - 1];
		Credit(user, prize.type, prize.quantity);
		user.ProgressiveIndex++;
		user.ProgressiveLastView = Now();
		Send(session, new req
		{
			type = req.type_enum.video_ads_response,
			video_ads_response_data = new video_ads_response { result = video_ads_response.video_result_id.OK, placement = video_ads_response.placement_id.PROGRESSIVE_REWARD, video_ads_data = VideoAdsStatus(user) },
		});
	}

	// Once the day's views are used up and the wait is over, the row starts again from its first prize.
	private void VideoAdsResetProgressive(Session session)
	{
		User user = session.User;
		video_progressive progressive = VideoAdsStatus(user).video_progressive_reward_data;
		var result = video_ads_reset_progressive_response.video_result_id.success;
		if (progressive.timestamp + progressive.cooldown > Now())
			result = video_ads_reset_progressive_response.video_result_id.cooldown_not_expired;
		else if (progressive.prize_index > progressive.prize_list.Count)
			user.ProgressiveIndex = 1;
		Send(session, new req
		{
			type = req.type_enum.video_ads_reset_progressive_response,
			video_ads_reset_progressive_response_data = new video_ads_reset_progressive_response { result = result, placement = video_ads_reset_progressive_response.placement_id.PROGRESSIVE_REWARD, video_ads_data = VideoAdsStatus(user) },
		});
	}

	private static free_coins_bonus FreeCoinsBonus(User user)
	{
		JObject freeCoins = Config("freeCoins");
		return new free_coins_bonus
		{
			secs_since_last = (int)Math.Min(int.MaxValue, Now() - user.LastFreeCoins),
			interval_in_secs = (int)freeCoins["intervalSecs"],
			delta_amount = (int)freeCoins["amount"],
		};
	}

	// The free coins, once their interval has passed since the last ones; a claim before that credits nothing (no result).
	private void CollectCoins(Session session)
	{
		User user = session.User;
		free_coins_bonus bonus = FreeCoinsBonus(user);
		var response = new collect_free_coins_result();
		if (bonus.secs_since_last >= bonus.interval_in_secs)
		{
			user.Coins += (ulong)bonus.delta_amount;
			user.LastFreeCoins = Now();
			response.result = new user_info_update { type = user_info_update.type_enum.SOFT_CURRENCY, product_id = 1, delta_amount = bonus.delta_amount, final_amount = (int)user.Coins };
		}
		response.next_bonus = FreeCoinsBonus(user);
		Send(session, new req { type = req.type_enum.collect_coins_response, collect_free_coins_response_data = response });
	}
}
