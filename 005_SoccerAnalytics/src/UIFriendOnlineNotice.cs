using SoccerNotification;

/// <summary>
/// The notice of a friend who came online, shown as a challenge sent notice is.
/// </summary>
public class UIFriendOnlineNotice : UIChallengeSentNotice
{
	public override void OnShow(NotificationData notifData)
	{
		base.OnShow(notifData);
		tfUserName.text = LocalizationManager.Instance.GetLocaleString("friend_online_notice").Replace("$", ((ChallangeSentNotifData)notifData).data.display_name);
	}
}
