/// <summary>
/// Friends' activity notifications, raised only while the player receives friends' online status.
/// </summary>
public static class FriendsRemoteNotifications
{
    public static void Analyze()
    {
        if (!GameManager.ReceiveFriendsOnlineStatusEnabled)
            return;

        PlayWithFriendsManager.Instance.CheckForFriendRecentlyOnlineNotif();
    }
}
