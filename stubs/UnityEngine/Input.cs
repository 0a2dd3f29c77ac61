// Stand-in for Unity's Input, fed by the host (engine not available here).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressedSinceFrame = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> releasedSinceFrame = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        internal static Vector3 mousePositionField;
        internal static Touch[] touches = new Touch[0];
        // A touch the host just set is seen as it is for one frame; then a finger still down is
        // Stationary and a lifted one is gone, as a device reports them.
        internal static bool touchesFresh;

        internal static void SetKey(KeyCode key, bool isDown)
        {
            if (isDown && held.Add(key))
                pressedSinceFrame.Add(key);
            else if (!isDown && held.Remove(key))
                releasedSinceFrame.Add(key);
        }

        internal static void BeginFrame()
        {
            down.Clear();
            down.UnionWith(pressedSinceFrame);
            up.Clear();
            up.UnionWith(releasedSinceFrame);
            pressedSinceFrame.Clear();
            releasedSinceFrame.Clear();
            if (!touchesFresh)
                touches = System.Array.ConvertAll(System.Array.FindAll(touches, t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled),
                    t => new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary });
            touchesFresh = false;
        }

        internal static void Reset()
        {
            held.Clear();
            pressedSinceFrame.Clear();
            releasedSinceFrame.Clear();
            down.Clear();
            up.Clear();
            mousePositionField = Vector3.zero;
            touches = new Touch[0];
            touchesFresh = false;
        }

        public static Vector3 mousePosition
        {
            get { return mousePositionField; }
        }

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key) || down.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return down.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return up.Contains(KeyCode.Mouse0 + button);
        }
    }

    /// <summary>
    /// Holds only fingerId, position and phase; Unity's Touch also carries deltaPosition, tapCount,
    /// pressure and more.
    /// </summary>
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    /// <summary>
    /// Only a subset of Unity's key codes; the values given match Unity's.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Return = 13,
        Escape = 27,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122,
        RightShift = 303,
        LeftShift = 304,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }
}
