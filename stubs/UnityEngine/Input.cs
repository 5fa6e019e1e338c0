// Part of the engine stand-in: Input (keys, mouse button 0, pointer position, touches) fed by the
// player's commands: `key NAME` makes GetKeyDown true during the next frame and GetKeyUp the frame
// after; `press` does the same for mouse button 0; `point X Y` sets the pointer. No touches.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Tab = 9,
        A = 97,
        D = 100,
        N = 110,
        S = 115,
        W = 119,
        Y = 121,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_QueuedKeys = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        static bool s_QueuedPress, s_MouseDown, s_MouseUp;
        static Vector3 s_Pointer;

        internal static void QueueKey(KeyCode key) => s_QueuedKeys.Add(key);
        internal static void QueuePress() => s_QueuedPress = true;
        internal static void SetPointer(float x, float y) => s_Pointer = new Vector3(x, y, 0f);

        // The start of a frame: what was queued goes down, what was down goes up.
        internal static void NewFrame()
        {
            s_Up = s_Down;
            s_Down = new HashSet<KeyCode>(s_QueuedKeys);
            s_QueuedKeys.Clear();
            s_MouseUp = s_MouseDown;
            s_MouseDown = s_QueuedPress;
            s_QueuedPress = false;
        }

        internal static void Reset()
        {
            s_QueuedKeys.Clear();
            s_Down = new HashSet<KeyCode>();
            s_Up = new HashSet<KeyCode>();
            s_QueuedPress = s_MouseDown = s_MouseUp = false;
            s_Pointer = Vector3.zero;
        }

        public static bool GetKeyDown(KeyCode key) => s_Down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_Up.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && s_MouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && s_MouseUp;
        public static Vector3 mousePosition => s_Pointer;
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => default;
    }
}
