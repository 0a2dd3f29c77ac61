using SoccerNotification;

/// <summary>
/// A friend's challenge: it stays up while the challenge is valid, and is accepted or declined from here.
/// </summary>
public class UIFriendChallengeNotice : UIChallengeSentNotice
{
	/// <summary>
	/// Seconds a challenge stays valid (PendingChallengesManager).
	/// </summary>
	private const float CHALLENGE_TIMEOUT = 60f;

	private string friendId;

	public override void OnShow(NotificationData notifData)
	{
		base.OnShow(notifData);
		soccer.friend_info friend = ((ChallangeSentNotifData)notifData).data;
		friendId = friend.user_id;
		tfUserName.text = LocalizationManager.Instance.GetLocaleString("friend_challenge_notice").Replace("$", friend.display_name);
		OnChangeTimeOut(CHALLENGE_TIMEOUT);
	}

	public void Signal_OnAcceptRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		Manager<PendingChallengesManager>.Get().AcceptPendingChallenge(friendId);
		Close();
	}

	public void Signal_OnDeclineRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		PlayWithFriendsManager.Instance.DeclineChallenge(friendId);
		Close();
	}
}
