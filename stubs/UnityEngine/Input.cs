// Stand-in for the engine's input: keys, the mouse and touches, as the host gives them to Engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, Space, UpArrow, DownArrow, LeftArrow, RightArrow, A, D, G, M, S, W }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
        internal static readonly Queue<Vector2> clicks = new Queue<Vector2>();
        internal static List<Touch> pendingTouches = new List<Touch>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
        static List<Touch> touches = new List<Touch>();
        static bool mouseDown, upNext;
        internal static bool mouseUp;
        internal static Vector2 guiMouse, guiMouseDown;

        internal static void Clear()
        {
            pressed.Clear();
            held.Clear();
            clicks.Clear();
            pendingTouches.Clear();
            down = new HashSet<KeyCode>();
            keys = new HashSet<KeyCode>();
            touches = new List<Touch>();
            mouseDown = mouseUp = upNext = false;
        }

        internal static void BeginFrame()
        {
            down = new HashSet<KeyCode>(pressed);
            keys = new HashSet<KeyCode>(held);
            keys.UnionWith(pressed);
            pressed.Clear();
            touches = pendingTouches;
            pendingTouches = new List<Touch>();
            mouseDown = mouseUp = false;
            if (upNext) { mouseUp = true; upNext = false; }
            else if (clicks.Count > 0)
            {
                guiMouse = guiMouseDown = clicks.Dequeue();
                mouseDown = upNext = true;
            }
        }

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool anyKeyDown { get { return down.Count > 0 || mouseDown; } }
        /// <summary>
        /// Only button 0 ever reports a press here; Unity also reports the right (1) and middle (2)
        /// buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static Vector3 mousePosition { get { return new Vector3(guiMouse.x, Screen.height - guiMouse.y, 0f); } }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        public static float GetAxis(string axisName)
        {
            if (axisName == "Horizontal") return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
            if (axisName == "Vertical") return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
            // An unknown axis name gives 0 here, where Unity throws an ArgumentException; the axes
            // also jump straight between -1, 0 and 1, without the smoothing Unity applies by
            // default.
            return 0f;
        }
        static float Axis(KeyCode a, KeyCode b) { return keys.Contains(a) || keys.Contains(b) ? 1f : 0f; }
    }
}
