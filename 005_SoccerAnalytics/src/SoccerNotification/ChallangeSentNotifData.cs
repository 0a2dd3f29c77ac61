namespace SoccerNotification
{
    /// <summary>
    /// Carries the friend_info of the ChallengeSent notice.
    /// </summary>
    public class ChallangeSentNotifData : NotificationData
    {
        public soccer.friend_info data;

        public ChallangeSentNotifData(soccer.friend_info data) : base(NotificationType.ChallengeSent)
        {
            this.data = data;
        }
    }
}
