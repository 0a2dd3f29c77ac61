namespace Soccer.Cameras
{
    public enum CamStates
    {
        /// <summary>
        /// None is value zero, so an unassigned CamStates field reads as None.
        /// </summary>
        None,
        PrepareStriker
    }
}
