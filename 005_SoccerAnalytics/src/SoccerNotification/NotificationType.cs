namespace SoccerNotification
{
    /// <summary>
    /// GetPrefab sends every unlisted value, ChallengeSent included, to the challenge sent prefab.
    /// </summary>
    public enum NotificationType
    {
        FriendChallange,
        ChallengeSent,
        SpecialEvent,
        FriendOnline
    }
}
