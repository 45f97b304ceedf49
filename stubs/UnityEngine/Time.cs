// Stand-in for the Unity engine (part: Time, Input, KeyCode, Touch): a plain engine that lets the game's code run; not Unity.
// Time advances by Engine.DeltaTime per simulated frame; input comes only from the player (Engine.PressKey).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static double now, real;
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; private set; }
        public static float time => (float)now;
        /// <summary>
        /// Unlike Unity, where this reads the wall clock, it grows by the fixed Engine.DeltaTime
        /// each simulated frame and ignores timeScale.
        /// </summary>
        public static float realtimeSinceStartup => (float)real;
        public static int frameCount { get; private set; }
        internal static double exactTime => now;

        internal static void Advance()
        {
            frameCount++;
            deltaTime = Engine.DeltaTime * timeScale;
            now += deltaTime;
            real += Engine.DeltaTime;
        }

        internal static void Reset()
        {
            now = real = 0; deltaTime = 0f; frameCount = 0; timeScale = 1f;
        }
    }

    /// <summary>
    /// Only two of Unity's key codes exist here, with Unity's values for None and Escape.
    /// </summary>
    public enum KeyCode { None = 0, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), upThisFrame = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyUp(KeyCode key) => upThisFrame.Contains(key);

        internal static void Press(KeyCode key) => pressed.Add(key);
        internal static void BeginFrame()
        {
            upThisFrame.UnionWith(pressed);
            pressed.Clear();
        }
        internal static void EndFrame() => upThisFrame.Clear();
        internal static void Reset()
        {
            pressed.Clear(); upThisFrame.Clear(); touches = new Touch[0]; mousePosition = default;
        }
    }
}
