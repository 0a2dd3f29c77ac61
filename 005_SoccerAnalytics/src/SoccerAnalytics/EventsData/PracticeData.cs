/*
 * Measures the time between OnBegin and OnEnd on the native realtime clock, and exposes it as
 * Duration.
 */
namespace SoccerAnalytics.EventsData
{
    public class PracticeData
    {
        private float duration;
        private float entryTimeStamp;

        public float Duration
        {
            get { return duration; }
        }

        public PracticeData()
        { }

        public void Clear()
        {
            duration = 0;
            entryTimeStamp = 0;
        }

        public void OnBegin()
        {
            Clear();
            entryTimeStamp = PluginsUtils.GetNativeRealtimeSinceStartup();
        }

        public void OnEnd()
        {
            // Without an earlier OnBegin, entryTimeStamp is 0 and this gives the full time since
            // startup.
            duration = PluginsUtils.GetNativeRealtimeSinceStartup() - entryTimeStamp;
        }
    }
}
