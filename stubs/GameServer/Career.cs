// Stand-in for the game's server: the lucky shot, the career, the leagues and the achievements, from the user's state and the game's configuration.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using soccer;

public partial class GameServer
{
	private static T General<T>(string name, T defaultValue)
	{
		JToken value = Configuration.Root["general"][name];
		return value != null ? value.ToObject<T>() : defaultValue;
	}

	#region Lucky shot

	// The setups in the order they are played; each names the prizes of its free shot and of its golden shots.
	private static List<string> LuckyShotSetups
	{
		get { return ((JObject)Configuration.Root["luckyShots"]).Properties().Select(p => p.Name).ToList(); }
	}

	// The product of the shots bought in the store.
	private static int PremiumLuckyShotId
	{
		get { return (int)Configuration.Entry("products", "golden_shot_0")["productId"]; }
	}

	// While the free shot is due the whole target plays for the free prizes; otherwise the golden
	// shots play for the golden prizes of the rings not won yet.
	private static lucky_shot LuckyShotStatus(User user)
	{
		JToken setup = Configuration.Entry("luckyShots", LuckyShotSetups[user.LuckyShotSetup]);
		bool free = DateTime.UtcNow >= user.NextFreeLuckyShot;
		var status = new lucky_shot { setupId = (int)setup["id"], prizeId = (int)setup[free ? "freePrizeId" : "prizeId"], secs_until_next_free_lucky_shot = (long)Math.Ceiling((user.NextFreeLuckyShot - DateTime.UtcNow).TotalSeconds) };
		for (int i = 0; i < setup["radiuses"].Count(); i++)
			status.already_won.Add(!free && user.LuckyShotRingsWon.Contains(i) ? 1 : 0);
		return status;
	}

	// A shot starts: the free one when its time has come, else one of those bought; without either the shot counts for nothing.
	private void LuckyShotStarted(Session session)
	{
		User user = session.User;
		lock (user)
		{
			user.LuckyShotAttempt = null;
			if (DateTime.UtcNow >= user.NextFreeLuckyShot)
			{
				user.LuckyShotAttempt = "free";
				user.NextFreeLuckyShot = DateTime.UtcNow.AddSeconds(General("luckyShotFreeSeconds", 3600));
			}
			else if (ProductQuantity(user, PremiumLuckyShotId) > 0)
			{
				user.LuckyShotAttempt = "premium";
				user.Products[PremiumLuckyShotId]--;
			}
		}
	}

	// The shot's result: the ring the client names must be the one the hit point lies in, in the target's
	// space, and not won yet by a golden shot; its prize is credited, and the client adds it to its wallet
	// as it shows it. A miss makes the user due a consolation prize.
	private void LuckyShotResult(Session session, minigame_result result)
	{
		User user = session.User;
		var response = new minigame_response { result = minigame_response.result_enum.FAILED_INTERNAL };
		lock (user)
		{
			JToken setup = Configuration.Entry("luckyShots", LuckyShotSetups[user.LuckyShotSetup]);
			bool free = user.LuckyShotAttempt == "free";
			if (user.LuckyShotAttempt == null)
				response.result = minigame_response.result_enum.NO_LIFE_QUOTA;
			else if (result.result >= 0 && result.result == RingHit(setup, free ? new List<int>() : user.LuckyShotRingsWon, result.light_value, result.secondary_id))
			{
				JToken won = Configuration.Entry("luckyShotPrizes", setup[free ? "freePrizeId" : "prizeId"])["prizes"][result.result];
				bool hard = (string)won["prizeType"] == "gold";
				int amount = (int)won["prizeAmount"];
				if (hard)
					user.Bucks += (ulong)amount;
				else
					user.Coins += (ulong)amount;
				response.result = minigame_response.result_enum.SUCCESS;
				response.prize = new user_info_update { type = hard ? user_info_update.type_enum.BALLS : user_info_update.type_enum.COINS, delta_amount = amount, final_amount = (int)(hard ? user.Bucks : user.Coins) };
				if (!free)
					user.LuckyShotRingsWon.Add(result.result);
				// A target whose golden rings are all won gives way to the next setup.
				if (user.LuckyShotRingsWon.Count == setup["radiuses"].Count())
				{
					user.LuckyShotRingsWon.Clear();
					user.LuckyShotSetup = (user.LuckyShotSetup + 1) % LuckyShotSetups.Count;
				}
			}
			if (user.LuckyShotAttempt != null)
			{
				user.LuckyShotsTaken++;
				if (user.LuckyShotAttempt == "free")
					user.FreeLuckyShotsTaken++;
				user.LuckyShotConsolationDue = response.result != minigame_response.result_enum.SUCCESS;
			}
			user.LuckyShotAttempt = null;
			response.attempts_left = (uint)ProductQuantity(user, PremiumLuckyShotId);
		}
		Send(session, new req { type = req.type_enum.minigame_response, minigame_response_data = response });
	}

	// The first ring not won whose radius, halved, reaches the hit; the outermost ring not won reaches a little further.
	private static int RingHit(JToken setup, List<int> won, double x, double y)
	{
		List<float> radiuses = setup["radiuses"].ToObject<List<float>>();
		double dist = Math.Max(0, Math.Sqrt(Math.Pow(x - (float)setup["targetPosX"], 2) + Math.Pow(y - (float)setup["targetPosY"], 2)) - 126e-4);
		int last = Enumerable.Range(0, radiuses.Count).LastOrDefault(i => !won.Contains(i));
		for (int i = 0; i < radiuses.Count; i++)
			if (!won.Contains(i) && dist <= radiuses[i] / 2 + (i == last ? 1197e-4 : 0))
				return i;
		return -1;
	}

	private void LuckyShotUpdate(Session session)
	{
		lucky_shot status;
		lock (session.User)
			status = LuckyShotStatus(session.User);
		Send(session, new req { type = req.type_enum.lucky_shot_update_response, lucky_shot_update_response_data = status });
	}

	// A session of shots that won nothing gets the consolation prize, once.
	private void LuckyShotConsolation(Session session)
	{
		User user = session.User;
		var consolation = new lucky_shot_consolation { result = lucky_shot_consolation.result_enum.not_eligible };
		lock (user)
		{
			if (user.LuckyShotConsolationDue)
			{
				user.LuckyShotConsolationDue = false;
				user.Coins += (ulong)General("luckyShotConsolation", 0);
				consolation.result = lucky_shot_consolation.result_enum.OK;
				consolation.consolation_prize = new user_info_update { type = user_info_update.type_enum.SOFT_CURRENCY, product_id = 1, delta_amount = General("luckyShotConsolation", 0), final_amount = (int)user.Coins };
			}
		}
		Send(session, new req { type = req.type_enum.LUCKYSHOT_CONSOLATION, lucky_shot_consolation_data = consolation });
	}

	#endregion

	#region Achievements

	// The user's count of what the achievement's function and property add up, as the server saw it.
	private static int AchievementProgress(User user, JToken achievement)
	{
		switch ((string)achievement["function"] + "." + (string)achievement["property"])
		{
		case "lucky_shot_event.":
			return user.LuckyShotsTaken;
		case "lucky_shot_event.freeShot":
			return user.FreeLuckyShotsTaken;
		}
		return 0;
	}

	// The achievement that holds the level, and the level's place in it.
	private static JToken AchievementOfLevel(int levelId, out int levelIdx)
	{
		foreach (JToken achievement in Configuration.Root["achievements"] ?? new JArray())
		{
			levelIdx = achievement["levelIds"].Values<int>().ToList().IndexOf(levelId);
			if (levelIdx >= 0)
				return achievement;
		}
		levelIdx = -1;
		return null;
	}

	// A level the client says is reached counts as completed once the user's progress reaches its target.
	private void AchievementLevelUp(Session session, int levelId)
	{
		User user = session.User;
		var response = new new_achievement_response { id = levelId, status = new_achievement_response.status_type.INVALID_ID };
		int levelIdx;
		JToken achievement = AchievementOfLevel(levelId, out levelIdx);
		lock (user)
		{
			if (achievement == null)
				response.status = new_achievement_response.status_type.INVALID_ID;
			else if (user.AchievementLevels.Contains(levelId))
				response.status = new_achievement_response.status_type.ALREADY_OWN;
			else if (AchievementProgress(user, achievement) < (int)achievement["targets"][levelIdx])
				response.status = new_achievement_response.status_type.ERROR;
			else
			{
				user.AchievementLevels.Add(levelId);
				user.AchievementLevelsToCollect.Add(levelId);
				response.status = new_achievement_response.status_type.OK;
			}
		}
		Send(session, new req { type = req.type_enum.new_achievement_response, new_achievement_response_data = response });
	}

	// A completed level's reward is granted once.
	private void AchievementReward(Session session, int levelId)
	{
		User user = session.User;
		var response = new achievement_reward_response { id = levelId };
		int levelIdx;
		JToken achievement = AchievementOfLevel(levelId, out levelIdx);
		lock (user)
		{
			if (achievement == null)
				response.status = achievement_reward_response.status_type.INVALID_ID;
			else if (!user.AchievementLevels.Contains(levelId))
				response.status = achievement_reward_response.status_type.NOT_YET_COMPLETED;
			else if (!user.AchievementLevelsToCollect.Remove(levelId))
				response.status = achievement_reward_response.status_type.ALREADY_OWN;
			else
			{
				JToken reward = achievement["rewards"][levelIdx];
				bool hard = (string)reward["currency"] == "cash";
				if (hard)
					user.Bucks += (ulong)(int)reward["cost"];
				else
					user.Coins += (ulong)(int)reward["cost"];
				response.status = achievement_reward_response.status_type.OK;
				response.reward = new user_info_update { type = hard ? user_info_update.type_enum.HARD_CURRENCY : user_info_update.type_enum.SOFT_CURRENCY, product_id = hard ? 2 : 1, delta_amount = (int)reward["cost"], final_amount = (int)(hard ? user.Bucks : user.Coins) };
			}
		}
		Send(session, new req { type = req.type_enum.achievement_reward_response, achievement_reward_response_data = response });
	}

	#endregion

	#region Career

	private static JToken CareerStage(int stageId)
	{
		foreach (JToken chapter in Configuration.Root["careerChapters"] ?? new JArray())
			foreach (JToken stage in chapter["stages"])
				if ((int)stage["ID"] == stageId)
					return stage;
		return null;
	}

	// A life lost comes back after the configured time, one at a time, up to the most a user holds.
	private static void RegainCareerLives(User user)
	{
		int max = General("careerMaxLives", 3);
		if (user.CareerLives < 0 || user.CareerLives >= max)
		{
			user.CareerLives = max;
			return;
		}
		while (user.CareerLives < max && DateTime.UtcNow >= user.NextCareerLife)
		{
			user.CareerLives++;
			user.NextCareerLife = user.NextCareerLife.AddSeconds(General("careerLifeSeconds", 1800));
		}
	}

	private static career_status_data CareerStatus(User user)
	{
		RegainCareerLives(user);
		var status = new career_status_data { lives = (uint)user.CareerLives, max_lives = (uint)General("careerMaxLives", 3) };
		if (user.CareerLives < status.max_lives)
			status.secs_to_next_free_life = (int)Math.Ceiling((user.NextCareerLife - DateTime.UtcNow).TotalSeconds);
		foreach (KeyValuePair<int, int> stage in user.CareerStars)
			status.stages.Add(new career_stage { id = stage.Key, stars = stage.Value });
		return status;
	}

	// A career stage's match ends: it takes one of the user's lives; a win keeps the most stars the
	// stage got, and the first win of a stage gives its prize, kept until the client collects it.
	private void CareerStageEnded(Session session, bot_match_end result)
	{
		User user = session.User;
		JToken stage = CareerStage(result.career_stage);
		if (stage == null)
			return;
		career_status_data status;
		career_reward reward = null;
		lock (user)
		{
			RegainCareerLives(user);
			if (user.CareerLives == General("careerMaxLives", 3))
				user.NextCareerLife = DateTime.UtcNow.AddSeconds(General("careerLifeSeconds", 1800));
			user.CareerLives = Math.Max(0, user.CareerLives - 1);
			int stars;
			user.CareerStars.TryGetValue(result.career_stage, out stars);
			if (result.player_wins > 0 && !result.quit_requested)
			{
				user.CareerStars[result.career_stage] = Math.Max(stars, Math.Min(3, result.player_wins));
				if (stars == 0)
				{
					bool hard = (string)stage["prize"]["currency"] == "cash";
					reward = new career_reward();
					reward.prize.Add(new user_info_update { type = hard ? user_info_update.type_enum.HARD_CURRENCY : user_info_update.type_enum.SOFT_CURRENCY, product_id = hard ? 2 : 1, delta_amount = (int)stage["prize"]["cost"] });
					user.CareerPrizes.AddRange(reward.prize);
				}
			}
			status = CareerStatus(user);
		}
		if (reward != null)
			Send(session, new req { type = req.type_enum.career_reward, career_reward_data = reward });
		Send(session, new req { type = req.type_enum.career_status_update, career_status_update_data = status });
	}

	// The client asks for the career status after buying a refill: one refill the user owns fills its lives.
	private void CareerStatusRequested(Session session)
	{
		User user = session.User;
		career_status_data status;
		lock (user)
		{
			int refillId = (int)Configuration.Entry("products", General("careerRefillProductId", "career_refill"))["productId"];
			RegainCareerLives(user);
			if (ProductQuantity(user, refillId) > 0)
			{
				user.Products[refillId]--;
				user.CareerLives = General("careerMaxLives", 3);
			}
			status = CareerStatus(user);
		}
		Send(session, new req { type = req.type_enum.career_status_update, career_status_update_data = status });
	}

	// The client collected a stage's prize: each prize the server keeps for the user is credited once.
	private void CareerRewardCollected(Session session, career_reward collected)
	{
		User user = session.User;
		lock (user)
		{
			foreach (user_info_update prize in collected.prize)
			{
				user_info_update kept = user.CareerPrizes.Find(p => p.type == prize.type && p.delta_amount == prize.delta_amount);
				if (kept == null)
					continue;
				user.CareerPrizes.Remove(kept);
				if (kept.type == user_info_update.type_enum.HARD_CURRENCY)
					user.Bucks += (ulong)kept.delta_amount;
				else
					user.Coins += (ulong)kept.delta_amount;
			}
		}
	}

	#endregion

	#region Leagues

	// Seconds a competition lasts; competitions follow one another from the unix epoch.
	public int CompetitionSeconds = 7 * 24 * 3600;

	private uint CurrentCompetition()
	{
		return (uint)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / CompetitionSeconds);
	}

	// The league (1 the lowest) whose levels hold the user's level.
	private static uint League(User user)
	{
		JArray leagues = (JArray)Configuration.Root["leagues"];
		for (int i = 0; i < leagues.Count; i++)
			if (user.Level >= (int)leagues[i]["levelMin"] && user.Level <= (int)leagues[i]["levelMax"])
				return (uint)(i + 1);
		return (uint)leagues.Count;
	}

	// When the competition the user played has ended, its place among the players of its league by
	// games won in it gives the league's prize for that place, credited now; the user then plays the
	// current competition in the league of its level.
	private void RollCompetition(User user)
	{
		uint current = CurrentCompetition();
		lock (user)
		{
			if (user.CompetitionId == current)
				return;
			if (user.CompetitionId != 0)
			{
				int wins = user.GamesWon - user.CompetitionWinsAtStart;
				int place = 1 + users.All().Count(u => u != user && ((u.CompetitionId == user.CompetitionId && u.CompetitionLeague == user.CompetitionLeague && u.GamesWon - u.CompetitionWinsAtStart > wins)
					|| (u.LastCompetitionId == user.CompetitionId && u.LastCompetitionLeague == user.CompetitionLeague && u.LastCompetitionWins > wins)));
				user.CompetitionResult = new leaderboard_result_info_list { winnings = (ulong)wins };
				JArray prizes = (JArray)Configuration.Root["leagues"][(int)user.CompetitionLeague - 1]["prizes"];
				if (wins > 0 && place <= Math.Min(prizes.Count, 4))
				{
					user.CompetitionResult.leaderboards.Add(new leaderboard_result { type = (leaderboard_result.result_type)place });
					if ((string)prizes[place - 1]["currency"] == "cash")
						user.Bucks += (ulong)(int)prizes[place - 1]["cost"];
					else
						user.Coins += (ulong)(int)prizes[place - 1]["cost"];
				}
				user.LastCompetitionId = user.CompetitionId;
				user.LastCompetitionLeague = user.CompetitionLeague;
				user.LastCompetitionWins = wins;
			}
			user.CompetitionId = current;
			user.CompetitionLeague = League(user);
			user.CompetitionWinsAtStart = user.GamesWon;
		}
	}

	// The session state tells the competition, the user's league, and the last competition's result once.
	private void AddCompetition(session_state state, User user)
	{
		state.competition_id = user.CompetitionId;
		state.current_league = League(user);
		state.leaderboard_result_data = user.CompetitionResult ?? new leaderboard_result_info_list();
		user.CompetitionResult = null;
	}

	#endregion
}
