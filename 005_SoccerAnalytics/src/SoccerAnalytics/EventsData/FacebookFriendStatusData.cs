/*
 * Records whether a friend-status event came from a notification and what the user did with it.
 * Each action method overwrites the last one, and Clear resets both fields.
 */
namespace SoccerAnalytics.EventsData
{
	public class FacebookFriendStatusData
	{
		public bool fromNotification { get; private set; }

		public string action { get; private set; }

		public FacebookFriendStatusData()
		{
			Clear();
		}

		public void Clear()
		{
			fromNotification = false;
			action = string.Empty;
		}

		public void OnFacebookFriendStatusFromNotification()
		{
			fromNotification = true;
		}

		public void OnFacebookFriendStatusNotificationClick()
		{
			action = "click_notification";
		}

		public void OnFacebookFriendStatusNotificationDismiss()
		{
			action = "dismiss_notification";
		}

		public void OnFacebookFriendStatusNotificationExpire()
		{
			action = "see_notification";
		}
	}
}
