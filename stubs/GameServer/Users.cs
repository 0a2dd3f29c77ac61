// Stand-in for the game's server: each user's state (guest id and token, currencies, products, timed bags, deals), kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

public class User
{
	public string Id;
	public string Token;
	public string DisplayName;
	public ulong Coins = 1000;
	public ulong Bucks = 20;
	public int Xp;
	public int Level = 1;
	public int GamesPlayed;
	public int GamesWon;
	public int GoalsScored;
	public int LossStreak;
	public readonly Dictionary<int, int> Products = new Dictionary<int, int>();
	public int TutorialIndex;
	public readonly List<int> CompletedTutorialStates = new List<int>();
	public DateTime NextFreeLuckyShot = DateTime.UtcNow;
	public DateTime LoggedInAt = DateTime.UtcNow;
	public readonly Dictionary<soccer.setting.setting_enum, bool> Settings = new Dictionary<soccer.setting.setting_enum, bool>();
	public string SelectedSlots = "1,2,3";
	public readonly Dictionary<int, string> EquippedItems = new Dictionary<int, string>();
	public readonly Dictionary<int, string> BackWriting = new Dictionary<int, string>();
	// The linked Facebook user and friends; the login prize and referral rewards are told once, in the next session state.
	public string FacebookId;
	public readonly List<string> FacebookFriends = new List<string>();
	public int FacebookPrizeDue;
	public readonly List<string> InvitedFacebookIds = new List<string>();
	public readonly List<soccer.referral_reward_info> ReferralRewardsDue = new List<soccer.referral_reward_info>();
	// Gifts waiting to be accepted, by sender, and when a gift was last sent to each friend.
	public readonly List<soccer.gifting_exchange> ReceivedGifts = new List<soccer.gifting_exchange>();
	public readonly Dictionary<string, DateTime> SentGifts = new Dictionary<string, DateTime>();
	// The timed bag slots (null until the first session fills them), the deals bought on DealsDay, the store orders credited.
	public TimedBagSlot[] TimedBags;
	public readonly Dictionary<string, int> DealsBought = new Dictionary<string, int>();
	public DateTime DealsDay;
	public readonly HashSet<string> StoreOrders = new HashSet<string>();
	// The purchases made in the shop, which number each purchase's analytics event.
	public ulong Purchases;
	// Rewarded videos, free coins and the welcome bonus (unix seconds): the next prize of the progressive row, the tokens handed out and not yet spent; the sessions had.
	public int ProgressiveIndex = 1;
	public long ProgressiveLastView;
	public readonly HashSet<string> VideoTokens = new HashSet<string>();
	public long LastFreeCoins;
	public long NextWelcomeBonus;
	public int Sessions;
	// The lucky shot: the setup played, its rings won, the shot under way ("free", "premium" or none), the shots taken.
	public int LuckyShotSetup;
	public readonly List<int> LuckyShotRingsWon = new List<int>();
	public string LuckyShotAttempt;
	public bool LuckyShotConsolationDue;
	public int LuckyShotsTaken;
	public int FreeLuckyShotsTaken;
	// The achievement levels completed, and those whose reward waits to be collected.
	public readonly List<int> AchievementLevels = new List<int>();
	public readonly List<int> AchievementLevelsToCollect = new List<int>();
	// The career: the lives left (-1 before the first count) and when the next one comes back, the stars of each
	// stage, and the stage prizes kept until the client collects them.
	public int CareerLives = -1;
	public DateTime NextCareerLife;
	public readonly Dictionary<int, int> CareerStars = new Dictionary<int, int>();
	public readonly List<soccer.user_info_update> CareerPrizes = new List<soccer.user_info_update>();
	// The competition the user plays (0 before the first), its league and the games won before it; the one played
	// before, with its league and the games won in it; and that one's result, until a session state tells it.
	public uint CompetitionId;
	public uint CompetitionLeague;
	public int CompetitionWinsAtStart;
	public uint LastCompetitionId;
	public uint LastCompetitionLeague;
	public int LastCompetitionWins;
	public soccer.leaderboard_result_info_list CompetitionResult;
	// The user's country, its runs in the special events, whether the match it waits for is an event's, and the
	// tokens of the videos for an extra life.
	public string CountryCode;
	public readonly Dictionary<int, EventRun> EventRuns = new Dictionary<int, EventRun>();
	public bool EventMatchQueued;
	public readonly HashSet<string> EventVideoTokens = new HashSet<string>();
}

public class TimedBagSlot
{
	public int BagId;
	public soccer.user_timed_bag.status_enum Status = soccer.user_timed_bag.status_enum.QUEUED;
	public DateTime ReadyAt;
}

public class Users
{
	private readonly Dictionary<string, User> byToken = new Dictionary<string, User>();
	private int guests;

	public List<User> All()
	{
		lock (byToken)
			return new List<User>(byToken.Values);
	}

	public User FindById(string id)
	{
		lock (byToken)
		{
			foreach (User user in byToken.Values)
				if (user.Id == id)
					return user;
			return null;
		}
	}

	public User FindByFacebookId(string facebookId)
	{
		lock (byToken)
			return byToken.Values.FirstOrDefault(user => user.FacebookId == facebookId);
	}

	public List<User> FindAll(Func<User, bool> match)
	{
		lock (byToken)
			return byToken.Values.Where(match).ToList();
	}

	// The user the token names; a new guest for an empty token; null for a token nobody holds.
	public User FindOrCreateGuest(string token)
	{
		lock (byToken)
		{
			User user;
			if (!string.IsNullOrEmpty(token))
			{
				if (byToken.TryGetValue(token, out user))
					user.LoggedInAt = DateTime.UtcNow;
				return user;
			}
			guests++;
			user = new User { Id = "guest" + guests, Token = Guid.NewGuid().ToString("N"), DisplayName = "guest_" + guests, CountryCode = GameServer.CountryOf(guests) };
			GameServer.GiveStartingProducts(user);
			byToken.Add(user.Token, user);
			return user;
		}
	}
}
