// Stand-in for the Unity engine: input, screen, application and log, as the starting program sets and reads them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        W, S, A, D, Q, E, C, F, X, Space, Alpha0
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        // Keys held down, the wheel's move in this frame and the fingers on the screen.
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        public static float scrollWheel;
        public static Touch[] touches = new Touch[0];
        public static bool multiTouchEnabled;

        public static int touchCount => touches.Length;

        public static bool GetKey(KeyCode key)
        {
            return heldKeys.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            return axisName == "Mouse ScrollWheel" ? scrollWheel : 0;
        }
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }
}
