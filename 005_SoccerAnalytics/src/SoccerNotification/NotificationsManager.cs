using System.Collections.Generic;
using UnityEngine;

namespace SoccerNotification
{
    /// <summary>
    /// Shows the queued notifications one at a time over the page, each from the prefab of its type.
    /// </summary>
    public class NotificationsManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; with several managers the last one to wake wins.
        /// </summary>
        public static NotificationsManager Instance = null;

        public UIChallengeSentNotice challengeSentNoticePrefab;
        public UIFriendChallengeNotice friendChallengeNoticePrefab;
        public UIFriendOnlineNotice friendOnlineNoticePrefab;
        public UISpecialEventNotice specialEventNoticePrefab;

        private List<NotificationData> pendingNotifications = new List<NotificationData>();
        private Notification currentNotification;

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// No check for duplicates: the same data queued twice shows twice, in arrival order.
        /// </summary>
        public void EnqueueNotification(NotificationData notifData)
        {
            pendingNotifications.Add(notifData);
        }

        /// <summary>
        /// Only drops queued notices; the one already showing stays until it hides.
        /// </summary>
        public void RemoveNotificationsOfType(NotificationType type)
        {
            pendingNotifications.RemoveAll(n => n.type == type);
        }

        /// <summary>
        /// A notice that is not the current one is still destroyed, and the current slot is kept.
        /// </summary>
        public void OnNotificationHidden(Notification notification)
        {
            if (currentNotification == notification)
            {
                currentNotification = null;
            }
            Destroy(notification.gameObject);
        }

        private Notification GetPrefab(NotificationType type)
        {
            switch (type)
            {
                case NotificationType.SpecialEvent:
                    return specialEventNoticePrefab;
                case NotificationType.FriendChallange:
                    return friendChallengeNoticePrefab;
                case NotificationType.FriendOnline:
                    return friendOnlineNoticePrefab;
                default:
                    return challengeSentNoticePrefab;
            }
        }

        /// <summary>
        /// At most one notice exists at a time; the next one is taken from the front of the queue
        /// only after the current one hides.
        /// </summary>
        void Update()
        {
            if (currentNotification != null || pendingNotifications.Count == 0)
                return;

            NotificationData notifData = pendingNotifications[0];
            pendingNotifications.RemoveAt(0);

            currentNotification = Instantiate(GetPrefab(notifData.type), UIRoot.Instance.transform);
            // For example "FriendOnlineNotice".
            currentNotification.name = notifData.type + "Notice";
            // Activated before OnShow, so OnShow runs on an active object.
            currentNotification.gameObject.SetActive(true);
            currentNotification.OnShow(notifData);
        }
    }
}
