// Stand-in for the Unity engine: input fed by the host instead of a keyboard and mouse, the frame
// time and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        LeftAlt,
        RightAlt,
        LeftShift,
        B,
        J,
        L,
        Mouse0
    }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly HashSet<string> pressed = new HashSet<string>();
        static readonly HashSet<string> released = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
        public static bool GetKeyUp(KeyCode key) => released.Contains(key.ToString());
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetMouseButtonUp(int button) => released.Contains("Mouse" + button);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        // The host's side: a key or button (a KeyCode name, or a button name such as Jump) goes down
        // or up, or an axis is held at a value; key changes show in the next frame only.
        public static void Press(string name)
        {
            if (held.Add(name))
            {
                pressed.Add(name);
            }
        }

        public static void Release(string name)
        {
            if (held.Remove(name))
            {
                released.Add(name);
            }
        }

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }

        internal static void Clear()
        {
            held.Clear();
            axes.Clear();
            EndFrame();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
