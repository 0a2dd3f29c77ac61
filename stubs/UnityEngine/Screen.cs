// Stand-in for Unity's Screen (engine not available here).
namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed sizes; Unity reports the display's size.
        /// </summary>
        public static int width
        {
            get { return orientation == ScreenOrientation.Portrait ? 720 : 1280; }
        }

        public static int height
        {
            get { return orientation == ScreenOrientation.Portrait ? 1280 : 720; }
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3
    }
}
