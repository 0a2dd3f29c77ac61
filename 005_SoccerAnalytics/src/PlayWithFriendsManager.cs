using System;
using System.Collections.Generic;
using Mit_Facebook.Utils;
using soccer;
using SoccerNotification;
using UnityEngine;

/// <summary>
/// The player's friends for playing together: the friends who play, the Facebook friends who can
/// be invited, when each friend was last seen online, the invite cooldowns, and the challenge in
/// progress.
/// </summary>
public class PlayWithFriendsManager : Manager<PlayWithFriendsManager>
{
	/// <summary>
	/// A challenge from a friend, or a friend's refusal of one. receivedTime is the server time in
	/// milliseconds.
	/// </summary>
	public class FriendsChallengesRequestData
	{
		public match_request matchRequestData;
		public match_request_declined declinedData;
		public bool accepting;
		public double receivedTime;
		public Action<match_request> AcceptCallback;
	}

	/// <summary>
	/// Pref keys: the recently online times are saved per user id, and an invite cooldown per
	/// friend name.
	/// </summary>
	private const string PLAYER_PREF_RECENTLY_ONLINE_KEY = "pp_pwfm_recently_online_";
	private const string PLAYER_PREF_FRIEND_COOLDOWN_KEY = "pp_pwfm_friend_cooldown_";

	public static PlayWithFriendsManager Instance;

	public bool IsFriendsRequesting { get; private set; }
	public bool IsAskingForPendingApprequests { get; private set; }
	public bool ChallengeActive { get; private set; }

	private string currentOpponentId = string.Empty;
	// The friend picked to challenge, until a tier is chosen.
	private friend_info challengedFriend;
	private List<friend_info> friendsList = new List<friend_info>();
	private List<string> fbIdsSpamInviteSent = new List<string>();
	private match_request acceptedChallenge;
	private Dictionary<string, double> recentlyOnlineTimeByUserId = new Dictionary<string, double>();
	private double lastRecentlyOnlineCheck;

	public override void Awake()
	{
		base.Awake();
		Instance = this;
	}

	public List<friend_info> GetFriendsList()
	{
		return new List<friend_info>(friendsList);
	}

	/// <summary>
	/// The Facebook friends who do not play yet; empty without a Facebook session.
	/// </summary>
	public List<FacebookUser> GetInvitableList()
	{
		if (SoccerFacebook.Instance == null || !SoccerFacebook.Instance.IsLoggedIn)
		{
			return new List<FacebookUser>();
		}
		List<FacebookUser> invitables = new List<FacebookUser>(SoccerFacebook.Instance.InvitableFriendsById.Values);
		invitables.RemoveAll(user => friendsList.Exists(friend => friend.facebook_id == user.Id));
		return invitables;
	}

	public List<string> GetFbIdsSpamInviteSent()
	{
		return fbIdsSpamInviteSent;
	}

	/// <summary>
	/// Written to PlayerPrefs; the caller saves them.
	/// </summary>
	public void SetFriendCooldown(string friendName, DateTime expireDate)
	{
		PlayerPrefs.SetString(PLAYER_PREF_FRIEND_COOLDOWN_KEY + friendName, expireDate.Ticks.ToString());
	}

	/// <summary>
	/// The more recently a friend was seen online the lower the index; friends never seen online
	/// come after them all.
	/// </summary>
	public double GetSortIdxForRecentlyOnlineSorting(friend_info friend)
	{
		double lastOnlineTime;
		if (recentlyOnlineTimeByUserId.TryGetValue(friend.user_id, out lastOnlineTime))
		{
			return -lastOnlineTime;
		}
		return 0;
	}

	/// <summary>
	/// A friend not in the list yet has just joined: the friend is listed at once, and the list is asked for again.
	/// </summary>
	public void FriendOnline(friend_online data, bool fromNotification)
	{
		recentlyOnlineTimeByUserId[data.user_id] = PlayerData.Instance.currentServerUnixTimestamp;
		if (!friendsList.Exists(friend => friend.user_id == data.user_id))
		{
			friend_info friend = new friend_info();
			friend.user_id = data.user_id;
			friend.display_name = data.display_name;
			friendsList.Add(friend);
			SendFriendsRequest();
		}
		for (int i = 0; i < friendsList.Count; i++)
		{
			if (friendsList[i].user_id == data.user_id)
			{
				friendsList[i].is_online = true;
				friendsList[i].challengeable = true;
			}
		}
		UpdatePageStatus();
		if (fromNotification && SoccerAnalyticsEvents.Instance != null)
		{
			SoccerAnalyticsEvents.Instance.OnFacebookFriendStatusFromNotification();
		}
	}

	/// <summary>
	/// Saves the time each friend was last seen online, keyed by the player's id.
	/// </summary>
	public void SaveFriendsRecentlyOnlineByPlayerPrefs()
	{
		List<string> entries = new List<string>();
		foreach (KeyValuePair<string, double> entry in recentlyOnlineTimeByUserId)
		{
			entries.Add(entry.Key + ":" + entry.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		PlayerPrefs.SetString(PLAYER_PREF_RECENTLY_ONLINE_KEY + PlayerData.Instance.userData.id, string.Join(",", entries.ToArray()));
		PlayerPrefs.Save();
	}

	public bool IsCurrentOpponent(string opponentId)
	{
		return ChallengeActive && currentOpponentId == opponentId;
	}

	/// <summary>
	/// A match with the challenged friend ends the friend's pending challenge.
	/// </summary>
	public void CheckIfMatchedForChallenge(string opponentId)
	{
		if (IsCurrentOpponent(opponentId))
		{
			Manager<PendingChallengesManager>.Get().OnChallengeAccepted(opponentId);
		}
	}

	public void OnMatchAcceptedOrDeclined()
	{
		ChallengeActive = false;
		currentOpponentId = string.Empty;
	}

	public void ClearFriendsList()
	{
		friendsList.Clear();
	}

	/// <summary>
	/// For a new user: no challenge, no invites sent and no friend seen online.
	/// </summary>
	public void ResetPlayWithFriendsData()
	{
		OnMatchAcceptedOrDeclined();
		challengedFriend = null;
		acceptedChallenge = null;
		fbIdsSpamInviteSent.Clear();
		recentlyOnlineTimeByUserId.Clear();
		IsFriendsRequesting = false;
		IsAskingForPendingApprequests = false;
	}

	public void SendFriendsRequest()
	{
		IsFriendsRequesting = true;
		req request = new req();
		request.type = req.type_enum.get_friend_request;
		ServerConnection.Instance.SendRequest(request, false, true);
	}

	/// <summary>
	/// The friends who play, from the server, once the session state is through: the page shows their new state, and
	/// the friends who joined from the player's invites are announced.
	/// </summary>
	public void FriendsReceived(List<friend_info> friends)
	{
		friendsList = new List<friend_info>(friends);
		IsFriendsRequesting = false;
		if (SoccerAnalyticsEvents.Instance != null)
			SoccerAnalyticsEvents.Instance.OnFacebookFriendsUpdate(friendsList.Count);
		UpdatePageStatus();
		ShowInviteRewards();
	}

	/// <summary>
	/// The friends online now: a friend who was not becomes recently online, the others go offline.
	/// </summary>
	public void FriendsOnlineReceived(List<friend_online> onlineFriends)
	{
		for (int i = 0; i < friendsList.Count; i++)
		{
			bool isOnline = onlineFriends.Exists(f => f.user_id == friendsList[i].user_id);
			if (isOnline && !friendsList[i].is_online)
			{
				recentlyOnlineTimeByUserId[friendsList[i].user_id] = PlayerData.Instance.currentServerUnixTimestamp;
			}
			friendsList[i].is_online = isOnline;
			friendsList[i].challengeable = isOnline;
		}
		UpdatePageStatus();
	}

	private void UpdatePageStatus()
	{
		if (UIRoot.Instance.PlayWithFriendsPage.gameObject.activeInHierarchy)
		{
			friendsList.ForEach(UIRoot.Instance.PlayWithFriendsPage.UpdateFriendStatus);
		}
	}

	/// <summary>
	/// The native selector invites every invitable friend not invited yet; the server is told, so that each one who
	/// joins rewards the player.
	/// </summary>
	public void InviteFriendsByNativeSelector()
	{
		List<string> ids = GetInvitableList().ConvertAll(user => user.Id).FindAll(id => !fbIdsSpamInviteSent.Contains(id));
		if (ids.Count == 0)
		{
			return;
		}
		fbIdsSpamInviteSent.AddRange(ids);
		req request = new req();
		request.type = req.type_enum.reward_facebook_referrals;
		request.reward_facebook_referrals_data.AddRange(ids);
		ServerConnection.Instance.SendRequest(request, false, true);
		if (UIRoot.Instance.PlayWithFriendsPage.gameObject.activeInHierarchy)
		{
			UIRoot.Instance.PlayWithFriendsPage.SpamInviteRequestSent(true, ids);
		}
		UIRoot.Instance.toast.ShowToast("friends_invite_sent");
	}

	/// <summary>
	/// The friends who joined from the player's invites: their rewards, taken off the shown balance when the session
	/// state brought them, are shown and given back.
	/// </summary>
	private void ShowInviteRewards()
	{
		List<referral_reward_info> rewards = GameManager.FacebookInviteRewardList;
		GameManager.FacebookInviteRewardList = null;
		if (rewards == null || rewards.Count == 0)
		{
			return;
		}
		int coins = 0;
		List<string> names = new List<string>();
		foreach (referral_reward_info reward in rewards)
		{
			coins += reward.coins;
			names.Add(reward.referred_display_name);
		}
		PlayerData.Instance.AddSoftCurrency(coins);
		SoccerAnalyticsEvents.Instance.OnFacebookInviteAccepted(rewards.Count, coins, "coins");
		UIRoot.Instance.ShowFeedbackMessage(LocalizationManager.Instance.GetLocaleString("friends_invite_reward_title"),
			LocalizationManager.Instance.GetLocaleString("friends_invite_reward_message").Replace("$", string.Join(", ", names.ToArray())).Replace("%", coins.ToString()), 0.58f, null);
	}

	/// <summary>
	/// The friend to challenge: the tiers page opens to choose the match.
	/// </summary>
	public void ChallengeFriend(friend_info friend)
	{
		challengedFriend = friend;
		SoccerAnalyticsEvents.Instance.OnUIFacebookChallengeClick("friends_list");
		UIManager.Instance.GoToPage("ChallengeTiersPage");
		GameManager.Instance.OnChangingToPage("ChallengeTiersPage", false);
	}

	public void CancelChallengeFriend()
	{
		challengedFriend = null;
	}

	/// <summary>
	/// A queue entry goes against the friend picked or accepted; any other ends the challenge.
	/// </summary>
	public void SetupChallengeRequest(enter_game_queue_request queueRequest)
	{
		ChallengeActive = challengedFriend != null || acceptedChallenge != null;
		if (!ChallengeActive)
		{
			currentOpponentId = string.Empty;
			return;
		}
		queueRequest.is_challenge = true;
		if (acceptedChallenge != null)
		{
			currentOpponentId = acceptedChallenge.opponent_id;
		}
		else
		{
			currentOpponentId = challengedFriend.user_id;
			if (PlayerData.Instance.CanAfford(CostData.CurrencyType.SoftCurrency, ConfigurationManager.Instance.tiersData[queueRequest.tier_id].entryCost))
			{
				NotificationsManager.Instance.EnqueueNotification(new ChallangeSentNotifData(challengedFriend));
			}
			SoccerAnalyticsEvents.Instance.OnFacebookChallengeSend(IsPenaltyTier(queueRequest.tier_id), queueRequest.tier_id);
		}
		queueRequest.opponent_id = currentOpponentId;
		challengedFriend = null;
		acceptedChallenge = null;
	}

	/// <summary>
	/// A friend's challenge waits for the player's answer, shown as a notice; in a match it is turned down at once.
	/// </summary>
	public void PlayWithFriendReceived(match_request data)
	{
		PlayWithFriendReceived(data, false);
	}

	/// <summary>
	/// A challenge that waited for the player's session.
	/// </summary>
	public void PlayWithFriendReceived(friend_challenge data)
	{
		match_request request = new match_request();
		request.opponent_id = data.opponent_id;
		request.opponent_name = data.opponent_name;
		request.tier_id = data.tier_id;
		PlayWithFriendReceived(request, true);
	}

	private void PlayWithFriendReceived(match_request data, bool isPostponed)
	{
		bool isOffgame = GameManager.Instance.IsOffgame && UIManager.Instance.ActivePageName != "MatchMakingPage";
		SoccerAnalyticsEvents.Instance.OnFacebookChallengeReceived(IsPenaltyTier(data.tier_id), data.tier_id, isOffgame, isPostponed, isOffgame ? "none" : "decline");
		if (!isOffgame || UIRoot.AvoidChallenges)
		{
			DeclineChallenge(data.opponent_id);
			return;
		}

		FriendsChallengesRequestData challenge = new FriendsChallengesRequestData();
		challenge.matchRequestData = data;
		challenge.receivedTime = PlayerData.Instance.currentServerUnixTimestamp;
		challenge.AcceptCallback = AcceptChallenge;
		Manager<PendingChallengesManager>.Get().OnChallengeReceived(challenge);

		friend_info friend = new friend_info();
		friend.user_id = data.opponent_id;
		friend.display_name = data.opponent_name;
		ChallangeSentNotifData notice = new ChallangeSentNotifData(friend);
		notice.type = NotificationType.FriendChallange;
		NotificationsManager.Instance.EnqueueNotification(notice);
	}

	private static bool IsPenaltyTier(int tierId)
	{
		TierData tierData;
		return ConfigurationManager.Instance.tiersData.TryGetValue(tierId, out tierData) && tierData.gameplayType == GameManager.GameplayTypes.Penaltykick;
	}

	/// <summary>
	/// The player takes the challenge: the match is looked for against the friend, in the friend's tier.
	/// </summary>
	private void AcceptChallenge(match_request data)
	{
		Manager<PendingChallengesManager>.Get().OnChallengeAccepted(data.opponent_id);
		TierData tierData = ConfigurationManager.Instance.tiersData[data.tier_id];
		acceptedChallenge = data;
		UIMatchMakingPage.StageToLoad = tierData.stageName;
		GameManager.Instance.StartGameplay(tierData, tierData.id);
	}

	public void DeclineChallenge(string opponentId)
	{
		Manager<PendingChallengesManager>.Get().OnChallengeAccepted(opponentId);
		req request = new req();
		request.type = req.type_enum.decline_match_request;
		request.decline_match_request_data = new decline_match_request();
		request.decline_match_request_data.opponent_id = opponentId;
		ServerConnection.Instance.SendRequest(request, false, true);
	}

	/// <summary>
	/// The friend turned the player's challenge down.
	/// </summary>
	public void DeclineInviteReceived(match_request_declined data)
	{
		UIRoot.Instance.toast.ShowToast("challenge_declined", LocalizationManager.Instance.GetLocaleString("challenge_declined").Replace("$", data.opponent_display_name));
	}

	/// <summary>
	/// Friends seen online since the last check are announced with a notice.
	/// </summary>
	public void CheckForFriendRecentlyOnlineNotif()
	{
		for (int i = 0; i < friendsList.Count; i++)
		{
			double lastOnlineTime;
			if (recentlyOnlineTimeByUserId.TryGetValue(friendsList[i].user_id, out lastOnlineTime) && lastOnlineTime > lastRecentlyOnlineCheck)
			{
				ChallangeSentNotifData notice = new ChallangeSentNotifData(friendsList[i]);
				notice.type = NotificationType.FriendOnline;
				NotificationsManager.Instance.EnqueueNotification(notice);
			}
		}
		lastRecentlyOnlineCheck = PlayerData.Instance.currentServerUnixTimestamp;
	}
}
