// Stand-in for the Unity player's host side: frame loop, scene loading and input feed (engine not available here).
using System;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static bool inFrame;
        static string viewsFile = Environment.GetEnvironmentVariable("UNITY_VIEWS");

        public static string ViewsFile
        {
            get { return viewsFile; }
            set { viewsFile = value; }
        }

        public static NetworkReachability InternetReachability
        {
            get { return Application.reachability; }
            set { Application.reachability = value; }
        }

        // The game called Application.Quit.
        public static bool QuitRequested
        {
            get { return Application.quitRequested; }
        }

        /// <summary>
        /// Unlike Unity's player loop, a frame here runs no FixedUpdate, physics or rendering; only
        /// Start, Update, coroutines, LateUpdate, end-of-frame work and destroys.
        /// </summary>
        public static void Step(float deltaTime)
        {
            inFrame = true;
            try
            {
                Time.BeginFrame(deltaTime);
                Input.BeginFrame();
                Engine.RunPendingStarts();
                Engine.RunUpdate("Update");
                Coroutines.RunAfterUpdate();
                Engine.RunPendingStarts();
                Engine.RunUpdate("LateUpdate");
                Engine.ProcessDestroys();
                Coroutines.RunEndOfFrame();
                Engine.ProcessDestroys();
            }
            finally
            {
                inFrame = false;
            }
        }

        public static void Run(Func<bool> keepRunning, float framesPerSecond = 30f)
        {
            Stopwatch clock = Stopwatch.StartNew();
            double frame = 1.0 / framesPerSecond;
            double last = 0.0;
            while (!Application.quitRequested && keepRunning())
            {
                double now = clock.Elapsed.TotalSeconds;
                Step((float)(now - last));
                last = now;
                double wait = last + frame - clock.Elapsed.TotalSeconds;
                if (wait > 0.0)
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
        }

        public static GameObject LoadSceneObject(string name, params Type[] components)
        {
            return SceneLoader.Load(new[] { (name, components) })[0];
        }

        public static GameObject[] LoadScene(params (string name, Type[] components)[] objects)
        {
            return SceneLoader.Load(objects);
        }

        public static void Reset()
        {
            Engine.DestroyAll();
            Coroutines.Clear();
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Unload();
            Screen.orientation = ScreenOrientation.Portrait;
            Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Application.quitRequested = false;
        }

        public static void SetKey(KeyCode key, bool down)
        {
            Input.SetKey(key, down);
        }

        public static void SetMouseButton(int button, bool down)
        {
            Input.SetKey(KeyCode.Mouse0 + button, down);
        }

        public static void SetMousePosition(Vector3 position)
        {
            Input.mousePositionField = position;
        }

        public static void SetTouches(params Touch[] touches)
        {
            Input.touches = touches ?? new Touch[0];
            Input.touchesFresh = true;
        }
    }
}
