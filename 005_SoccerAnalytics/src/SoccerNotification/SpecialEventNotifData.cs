using UnityEngine;

namespace SoccerNotification
{
    public class SpecialEventNotifData : NotificationData
    {
        public string titleId;
        public string descriptionId;
        public Sprite logo;
        /// <summary>
        /// The manager's queue shows notices in arrival order and never reads priority.
        /// </summary>
        public int priority;

        public SpecialEventNotifData(string titleId, string descriptionId, Sprite logo, int priority, float timeout) : base(NotificationType.SpecialEvent)
        {
            this.titleId = titleId;
            this.descriptionId = descriptionId;
            this.logo = logo;
            this.priority = priority;
            // Set after the base constructor, which only takes the type.
            this.timeout = timeout;
        }
    }
}
