namespace Soccer.Goalkeeper
{
    /// <summary>
    /// Row of the keeper's reach grid: four rows, 0 to 3 from the ground up, each a quarter of the
    /// goal's 2.44 height.
    /// </summary>
    public enum GKCellRow
    {
        Count = 4
    }
}
