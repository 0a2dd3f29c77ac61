namespace Soccer.Lighting
{
    public enum LightStates
    {
        /// <summary>
        /// None is value zero, so an unassigned LightStates field reads as None.
        /// </summary>
        None,
        Scene3D
    }
}
