// Stand-in for Unity's Time, driven by the host's frame loop (engine not available here).
namespace UnityEngine
{
    public static class Time
    {
        static float smoothed;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        static float unscaledDeltaTime;
        public static float realtimeSinceStartup { get; private set; }
        public static float smoothDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float maximumDeltaTime { get; set; } = 1f / 3f;

        internal static void BeginFrame(float dt)
        {
            if (dt < 0f)
                dt = 0f;
            frameCount++;
            realtimeSinceStartup += dt;
            unscaledDeltaTime = Mathf.Min(dt, maximumDeltaTime);
            unscaledTime += unscaledDeltaTime;
            deltaTime = unscaledDeltaTime * timeScale;
            time += deltaTime;
            smoothed = frameCount == 1 ? deltaTime : smoothed + (deltaTime - smoothed) * 0.2f;
            smoothDeltaTime = smoothed;
        }

        internal static void Reset()
        {
            time = 0f;
            deltaTime = 0f;
            unscaledTime = 0f;
            unscaledDeltaTime = 0f;
            realtimeSinceStartup = 0f;
            smoothDeltaTime = 0f;
            smoothed = 0f;
            frameCount = 0;
            timeScale = 1f;
            maximumDeltaTime = 1f / 3f;
        }
    }
}
