namespace StateManagement
{
    /// <summary>
    /// Extra states kept apart from State; only ChallengeSentNotice exists.
    /// </summary>
    public enum ExtraState
    {
        ChallengeSentNotice
    }
}
