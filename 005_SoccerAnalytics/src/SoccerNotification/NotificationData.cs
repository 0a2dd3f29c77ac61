namespace SoccerNotification
{
    public class NotificationData
    {
        public NotificationType type;
        // Seconds the notification stays up; a negative value keeps the notification's own timeout.
        public float timeout = -1f;

        public NotificationData(NotificationType type)
        {
            this.type = type;
        }
    }
}
