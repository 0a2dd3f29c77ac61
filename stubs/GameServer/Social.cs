// Stand-in for the game's server: Facebook log-in, friends and their online status, challenges between friends, gifts and invites.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using soccer;

public partial class GameServer
{
	// The sessions online, by user id, and the challenges waiting for an answer, by challenger id.
	private readonly Dictionary<string, Session> online = new Dictionary<string, Session>();
	private readonly Dictionary<string, Challenge> challenges = new Dictionary<string, Challenge>();

	private class Challenge
	{
		public Session Session;
		public string FriendId;
		public int TierId;
	}

	private static int GeneralParameter(string name)
	{
		return (int)Configuration.Root["general"][name];
	}

	// A Facebook log-in: the user linked to the Facebook id of the token, or a new one linked to it; null for a guest's log-in.
	private User FacebookLogin(create_session data)
	{
		if (data == null || data.realm != create_session.realm_enum.player || string.IsNullOrEmpty(data.authentication_token))
			return null;
		User user = users.FindByFacebookId(data.authentication_token.Split('|')[0]) ?? users.FindOrCreateGuest(null);
		LinkFacebook(user, data.authentication_token);
		return user;
	}

	// The token tells what Facebook would: "id|name|friend id,friend id". The first link pays the login prize and the
	// rewards of those who invited this Facebook user.
	private void LinkFacebook(User user, string token)
	{
		string[] parts = token.Split('|');
		lock (user)
		{
			bool first = user.FacebookId == null;
			user.FacebookId = parts[0];
			if (parts.Length > 1 && parts[1].Length > 0)
				user.DisplayName = parts[1];
			user.FacebookFriends.Clear();
			if (parts.Length > 2)
				user.FacebookFriends.AddRange(parts[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			if (!first)
				return;
			user.FacebookPrizeDue = GeneralParameter("facebookLoginPrize");
			user.Bucks += (ulong)user.FacebookPrizeDue;
		}
		int reward = GeneralParameter("facebookReferralRewardCoins");
		foreach (User inviter in users.FindAll(u => u != user && u.InvitedFacebookIds.Contains(user.FacebookId)))
			lock (inviter)
			{
				inviter.InvitedFacebookIds.Remove(user.FacebookId);
				inviter.Coins += (ulong)reward;
				inviter.ReferralRewardsDue.Add(new referral_reward_info { referred_user_id = user.Id, referred_display_name = user.DisplayName, coins = reward });
			}
	}

	// The guest is linked to the Facebook user, or the session goes over to the user already linked to it; a new session
	// state follows the answer.
	private void UpgradeGuest(Session session, upgrade_guest request)
	{
		if (request == null || string.IsNullOrEmpty(request.facebook_token))
		{
			Send(session, new req { type = req.type_enum.upgrade_guest_response, upgrade_guest_response_data = new upgrade_guest_result { result = upgrade_guest_result.result_enum.FAILED } });
			return;
		}
		User linked = users.FindByFacebookId(request.facebook_token.Split('|')[0]);
		session.User = linked ?? session.User;
		LinkFacebook(session.User, request.facebook_token);
		Send(session, new req { type = req.type_enum.upgrade_guest_response, upgrade_guest_response_data = new upgrade_guest_result { result = upgrade_guest_result.result_enum.SUCCESS } });
		// The session moves on: its state counts no new session.
		session.User.Sessions--;
		Send(session, new req { type = req.type_enum.session_state, session_state_data = SessionState(session.User) });
		SessionStarted(session);
	}

	// What the session state tells once: the login prize and the referral rewards; and the gifts kept for the user.
	private static void AddSocial(session_state state, User user)
	{
		lock (user)
		{
			if (user.FacebookPrizeDue > 0)
				state.facebook_bonus = new user_info_update { type = user_info_update.type_enum.HARD_CURRENCY, delta_amount = user.FacebookPrizeDue, final_amount = (int)user.Bucks };
			user.FacebookPrizeDue = 0;
			state.facebook_referral_rewards.AddRange(user.ReferralRewardsDue);
			user.ReferralRewardsDue.Clear();
			state.last_received_gifts.AddRange(user.ReceivedGifts);
			foreach (KeyValuePair<string, DateTime> sent in user.SentGifts)
				state.last_sent_gifts.Add(new gifting_exchange { other_party = new gifting_exchange_party { user_id = sent.Key, display_name = "" }, timestamp = (ulong)new DateTimeOffset(sent.Value).ToUnixTimeSeconds() });
		}
	}

	// The users of the Facebook friends of the user.
	private List<User> Friends(User user)
	{
		return user.FacebookFriends.Select(users.FindByFacebookId).Where(friend => friend != null && friend != user).ToList();
	}

	// A user is seen online by friends unless the user's settings hide it (true turns a status off).
	private Session OnlineSession(User user)
	{
		Session session;
		lock (online)
			online.TryGetValue(user.Id, out session);
		bool hidden;
		return session != null && !(user.Settings.TryGetValue(setting.setting_enum.SHOW_ONLINE_STATUS, out hidden) && hidden) ? session : null;
	}

	private static bool ReceivesOnlineStatus(User user)
	{
		bool off;
		return !(user.Settings.TryGetValue(setting.setting_enum.FRIENDS_ONLINE_STATUS, out off) && off);
	}

	// The user's friends online now, and the challenges that wait for the user.
	private friends_activity FriendsActivity(User user)
	{
		var activity = new friends_activity();
		foreach (User friend in Friends(user))
			if (OnlineSession(friend) != null)
				activity.friend_online_activity_data.Add(new friend_online { user_id = friend.Id, display_name = friend.DisplayName });
		lock (challenges)
			foreach (KeyValuePair<string, Challenge> challenge in challenges.Where(c => c.Value.FriendId == user.Id))
				activity.friend_challenge_activity_data.Add(new friend_challenge { opponent_id = challenge.Key, opponent_name = challenge.Value.Session.User.DisplayName, tier_id = challenge.Value.TierId });
		return activity;
	}

	// A session starts: the user hears who is online and who waits with a challenge; online friends hear of the user.
	private void SessionStarted(Session session)
	{
		User user = session.User;
		lock (online)
		{
			foreach (string id in online.Where(pair => pair.Value == session).Select(pair => pair.Key).ToList())
				online.Remove(id);
			online[user.Id] = session;
		}
		if (user.FacebookId == null)
			return;
		Send(session, new req { type = req.type_enum.friends_activity, friends_activity_data = FriendsActivity(user) });
		TellFriends(user, true);
	}

	// The session ends: its challenges are dropped, and online friends hear the user is gone.
	private void SessionEnded(Session session)
	{
		LeaveChallengeQueue(session);
		User user = null;
		lock (online)
			foreach (KeyValuePair<string, Session> pair in online.Where(pair => pair.Value == session).ToList())
			{
				online.Remove(pair.Key);
				user = users.FindById(pair.Key);
			}
		if (user != null && user.FacebookId != null)
			TellFriends(user, false);
	}

	private void TellFriends(User user, bool cameOnline)
	{
		bool shown = OnlineSession(user) != null;
		foreach (User friend in Friends(user))
		{
			Session friendSession = OnlineSession(friend);
			if (friendSession == null || !ReceivesOnlineStatus(friend) || (cameOnline && !shown))
				continue;
			if (cameOnline)
				Send(friendSession, new req { type = req.type_enum.friend_online, friend_online_data = new friend_online { user_id = user.Id, display_name = user.DisplayName } });
			Send(friendSession, new req { type = req.type_enum.friends_activity, friends_activity_data = FriendsActivity(friend) });
		}
	}

	private void GetFriends(Session session)
	{
		var reply = new req { type = req.type_enum.get_friend_response };
		foreach (User friend in Friends(session.User))
		{
			bool isOnline = OnlineSession(friend) != null;
			reply.get_friend_response_data.Add(new friend_info { user_id = friend.Id, facebook_id = friend.FacebookId, display_name = friend.DisplayName, level = friend.Level, total_winnings = (ulong)friend.GamesWon, challengeable = isOnline, is_online = isOnline, country_code = "" });
		}
		Send(session, reply);
	}

	// A queue entry against a friend. A new challenge is told to the friend (or kept for the friend's next session); an
	// entry against a friend who waits with a challenge for this user accepts it, and the two wait for each other.
	// Anything else is the plain queue's.
	private bool EnterChallengeQueue(Session session, enter_game_queue_request request)
	{
		User user = session.User;
		User friend = string.IsNullOrEmpty(request.opponent_id) ? null : users.FindById(request.opponent_id);
		if (!request.is_challenge || friend == null)
			return false;

		var tier = Configuration.Entry("tiers", request.tier_id);
		var result = new enter_game_queue_result();
		if (tier == null || user.Coins < (ulong)(int)tier["entryCost"])
			result.result = enter_game_queue_result.result_enum.insufficient_funds;
		Send(session, new req { type = req.type_enum.enter_game_queue_response, enter_game_queue_response_data = result });
		if (result.result != enter_game_queue_result.result_enum.OK)
			return true;

		// A bot timer still running from an earlier wait no longer counts.
		Interlocked.Increment(ref session.QueueTicket);
		Challenge accepted;
		lock (challenges)
		{
			if (!challenges.TryGetValue(friend.Id, out accepted) || accepted.FriendId != user.Id || accepted.TierId != request.tier_id)
				accepted = null;
			challenges[user.Id] = new Challenge { Session = session, FriendId = friend.Id, TierId = request.tier_id };
		}
		Session friendSession = OnlineSession(friend);
		if (accepted != null)
			StartChallenge(accepted.Session, session, request.tier_id);
		else if (friendSession != null)
			Send(friendSession, new req { type = req.type_enum.match_request, match_request_data = new match_request { opponent_id = user.Id, opponent_name = user.DisplayName, tier_id = request.tier_id } });
		return true;
	}

	// The friend took the challenge: both pay the tier's entry and play each other; when the challenger can't pay any
	// more, the challenge is off for both.
	private void StartChallenge(Session challenger, Session friend, int tierId)
	{
		lock (challenges)
		{
			challenges.Remove(challenger.User.Id);
			challenges.Remove(friend.User.Id);
		}
		ulong entryCost = (ulong)(int)Configuration.Entry("tiers", tierId)["entryCost"];
		lock (waiting)
		{
			challenger.QueuedTier = tierId;
			friend.QueuedTier = tierId;
			if (TakeFromQueue(challenger, tierId, entryCost))
			{
				if (TakeFromQueue(friend, tierId, entryCost))
				{
					StartMatch(challenger, friend, tierId);
					return;
				}
				lock (challenger.User)
					challenger.User.Coins += entryCost;
			}
			challenger.QueuedTier = 0;
			friend.QueuedTier = 0;
		}
		Send(challenger, new req { type = req.type_enum.match_request_declined, match_request_declined_data = new match_request_declined { opponent_id = friend.User.Id, opponent_display_name = friend.User.DisplayName } });
		Send(friend, new req { type = req.type_enum.match_request_declined, match_request_declined_data = new match_request_declined { opponent_id = challenger.User.Id, opponent_display_name = challenger.User.DisplayName } });
	}

	// The challenge ends for its sender.
	private void LeaveChallengeQueue(Session session)
	{
		lock (challenges)
			foreach (string id in challenges.Where(pair => pair.Value.Session == session).Select(pair => pair.Key).ToList())
				challenges.Remove(id);
	}

	// The friend turns the challenge down: its sender is told.
	private void DeclineChallenge(Session session, decline_match_request decline)
	{
		Challenge challenge;
		lock (challenges)
		{
			if (!challenges.TryGetValue(decline.opponent_id, out challenge) || challenge.FriendId != session.User.Id)
				return;
			challenges.Remove(decline.opponent_id);
		}
		Send(challenge.Session, new req { type = req.type_enum.match_request_declined, match_request_declined_data = new match_request_declined { opponent_id = session.User.Id, opponent_display_name = session.User.DisplayName, is_rematch = decline.is_rematch } });
	}

	// A gift to each friend out of the gift's cooldown is kept for that friend; a gift kept for the user is accepted once,
	// crediting the configured amount of coins.
	private void GiftAction(Session session, gift_action action)
	{
		User user = session.User;
		int amount = GeneralParameter("giftAmount");
		var result = new gift_action_result { action = action.action, amount = amount };
		foreach (string id in action.user_ids)
			if (action.action == gift_action.action_enum.SEND ? SendGift(user, id) : AcceptGift(user, id, amount))
				result.user_ids.Add(id);
		if (result.user_ids.Count == 0)
			result.result = action.action == gift_action.action_enum.SEND ? gift_action_result.result_enum.COOLDOWN : gift_action_result.result_enum.ALREADY_CONSUMED;
		else if (action.action == gift_action.action_enum.ACCEPT)
			SendCoins(session, amount * result.user_ids.Count);
		Send(session, new req { type = req.type_enum.gift_action_response, gift_action_response_data = result });
	}

	private bool SendGift(User user, string friendId)
	{
		User friend = Friends(user).FirstOrDefault(f => f.Id == friendId);
		if (friend == null)
			return false;
		lock (user)
		{
			DateTime sent;
			if (user.SentGifts.TryGetValue(friendId, out sent) && (DateTime.UtcNow - sent).TotalSeconds < GeneralParameter("giftCooldown"))
				return false;
			user.SentGifts[friendId] = DateTime.UtcNow;
		}
		lock (friend)
			if (!friend.ReceivedGifts.Exists(gift => gift.other_party.user_id == user.Id))
				friend.ReceivedGifts.Add(new gifting_exchange { other_party = new gifting_exchange_party { user_id = user.Id, display_name = user.DisplayName }, timestamp = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
		return true;
	}

	private static bool AcceptGift(User user, string senderId, int amount)
	{
		lock (user)
		{
			if (user.ReceivedGifts.RemoveAll(gift => gift.other_party.user_id == senderId) == 0)
				return false;
			user.Coins += (ulong)amount;
			return true;
		}
	}

	// An emoticon goes to the opponent of the match as from its sender.
	private void RelayEmoticon(Session session, chat_message message)
	{
		if (message != null && session.User != null)
			Relay(session, new req { type = req.type_enum.emoticon_event, chat_message_notification_data = new chat_message_notification { user_id_from = session.User.Id, message_type = message.message_type, message_category = message.message_category } });
	}

	// The Facebook friends the user invited: each pays the user a reward when joining.
	private void RewardFacebookReferrals(Session session, List<string> facebookIds)
	{
		lock (session.User)
			foreach (string id in facebookIds)
				if (!session.User.InvitedFacebookIds.Contains(id) && users.FindByFacebookId(id) == null)
					session.User.InvitedFacebookIds.Add(id);
	}
}
