// Stand-in for Unity's Application (engine not available here).
namespace UnityEngine
{
    public static class Application
    {
        public delegate void LowMemoryCallback();

        internal static NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        internal static bool quitRequested;

        public static event LowMemoryCallback lowMemory
        {
            // The host never runs low on memory, so no handler is kept or called.
            add { }
            remove { }
        }

        public static NetworkReachability internetReachability
        {
            get { return reachability; }
        }

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        // The host stops running frames once the frame that asked has ended.
        public static void Quit()
        {
            quitRequested = true;
        }

        // No browser or other app is here: the request is written to the log.
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum RuntimePlatform
    {
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }
}
