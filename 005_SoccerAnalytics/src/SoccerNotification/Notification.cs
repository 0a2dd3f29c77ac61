using UnityEngine;

namespace SoccerNotification
{
    public class Notification : MonoBehaviour
    {
        protected NotificationData notificationData;

        /// <summary>
        /// A negative timeout skips OnChangeTimeOut, so overrides only hear of a timeout of zero or
        /// more.
        /// </summary>
        public virtual void OnShow(NotificationData notifData)
        {
            notificationData = notifData;
            if (notifData.timeout >= 0f)
            {
                OnChangeTimeOut(notifData.timeout);
            }
        }

        public virtual void OnChangeTimeOut(float newTimeout)
        {
            if (notificationData != null)
            {
                notificationData.timeout = newTimeout;
            }
        }

        /// <summary>
        /// Clears the manager's current slot, if this is the current notice, and destroys this
        /// GameObject.
        /// </summary>
        public virtual void OnHide()
        {
            NotificationsManager.Instance.OnNotificationHidden(this);
        }
    }
}
