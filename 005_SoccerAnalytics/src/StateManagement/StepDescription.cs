namespace StateManagement
{
    /// <summary>
    /// One step of the app state history: the major state and its minor state tag.
    /// </summary>
    public class StepDescription
    {
        public State major;
        public string minor;
    }
}
