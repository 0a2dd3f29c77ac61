namespace Soccer.Goalkeeper
{
    /// <summary>
    /// Whether a save animation bounces the ball off with its own force.
    /// </summary>
    public enum UseBounceForce
    {
    }
}
