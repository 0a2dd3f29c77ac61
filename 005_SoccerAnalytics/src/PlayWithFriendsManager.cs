using System;
using System.Collections.Generic;
using Mit_Facebook.Utils;
using soccer;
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
	private List<friend_info> friendsList = new List<friend_info>();
	private List<string> fbIdsSpamInviteSent = new List<string>();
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
		return new List<FacebookUser>(SoccerFacebook.Instance.InvitableFriendsById.Values);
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

	public void FriendOnline(friend_online data, bool fromNotification)
	{
		recentlyOnlineTimeByUserId[data.user_id] = PlayerData.Instance.currentServerUnixTimestamp;
		for (int i = 0; i < friendsList.Count; i++)
		{
			if (friendsList[i].user_id == data.user_id)
			{
				friendsList[i].is_online = true;
			}
		}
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
		fbIdsSpamInviteSent.Clear();
		recentlyOnlineTimeByUserId.Clear();
		IsFriendsRequesting = false;
		IsAskingForPendingApprequests = false;
	}

	public void SendFriendsRequest()
	{
		throw new NotImplementedException();
	}

	public void InviteFriendsByNativeSelector()
	{
		throw new NotImplementedException();
	}

	public void PlayWithFriendReceived(match_request data)
	{
		throw new NotImplementedException();
	}

	public void PlayWithFriendReceived(friend_challenge data)
	{
		throw new NotImplementedException();
	}

	public void DeclineInviteReceived(match_request_declined data)
	{
		throw new NotImplementedException();
	}

	/// <summary>
	/// Friends seen online since the last check are announced with a toast.
	/// </summary>
	public void CheckForFriendRecentlyOnlineNotif()
	{
		for (int i = 0; i < friendsList.Count; i++)
		{
			double lastOnlineTime;
			if (recentlyOnlineTimeByUserId.TryGetValue(friendsList[i].user_id, out lastOnlineTime) && lastOnlineTime > lastRecentlyOnlineCheck)
			{
				UIRoot.Instance.toast.ShowToast("friend_online_" + friendsList[i].user_id, friendsList[i].display_name);
			}
		}
		lastRecentlyOnlineCheck = PlayerData.Instance.currentServerUnixTimestamp;
	}
}
