namespace Soccer.Goalkeeper
{
    /// <summary>
    /// Column of the keeper's reach grid: seven columns, 0 to 6, each a seventh of the goal's 7.32
    /// width. A mirrored save reaches column 6 - x.
    /// </summary>
    public enum GKCellColumn
    {
        Count = 7
    }
}
