using System.Collections.Generic;
using UnityEngine;

namespace SoccerNotification
{
    /// <summary>
    /// Shows the queued notifications one at a time, each from the prefab of its type.
    /// </summary>
    public class NotificationsManager : MonoBehaviour
    {
        public static NotificationsManager Instance = null;

        public Notification challengeSentNoticePrefab;
        public Notification specialEventNoticePrefab;

        private List<NotificationData> pendingNotifications = new List<NotificationData>();
        private Notification currentNotification;

        void Awake()
        {
            Instance = this;
        }

        public void EnqueueNotification(NotificationData notifData)
        {
            pendingNotifications.Add(notifData);
        }

        public void RemoveNotificationsOfType(NotificationType type)
        {
            pendingNotifications.RemoveAll(n => n.type == type);
        }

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
                default:
                    return challengeSentNoticePrefab;
            }
        }

        void Update()
        {
            if (currentNotification != null || pendingNotifications.Count == 0)
                return;

            NotificationData notifData = pendingNotifications[0];
            pendingNotifications.RemoveAt(0);

            currentNotification = Instantiate(GetPrefab(notifData.type), transform);
            currentNotification.gameObject.SetActive(true);
            currentNotification.OnShow(notifData);
        }
    }
}
