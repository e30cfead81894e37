// Stands in for Unity's Time, Input and Debug: a fixed frame step, the keys the host holds in a frame, and printed lines.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 0.1 s here; in Unity it varies per frame.
        /// </summary>
        public static float deltaTime { get; } = 0.1f;
        public static int frameCount { get; internal set; }
    }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>();
        static HashSet<string> before = new HashSet<string>();

        internal static void Hold(string[] keys)
        {
            before = held;
            held = new HashSet<string>(keys);
        }

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
    }

    public static class Debug
    {
        public static void Log(object message) => Print(message);
        public static void LogWarning(object message) => Print("warning: " + message);

        internal static void Print(object line)
        {
            Console.WriteLine(Time.frameCount + ": " + line);
        }
    }
}
