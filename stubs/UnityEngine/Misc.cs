// Stand-in for the Unity engine (UnityEngine): input, camera, saved settings, log, application,
// sound and sprites. Sounds print what they play; clips and sprites are blank placeholders with a name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int fingerId { get; set; }
    }

    /// <summary>The host sets the pointer, the button and the touches of a frame.</summary>
    public static class Input
    {
        private static bool pressed, wasPressed;
        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static void SetMouseButton(bool down) => pressed = down;
        public static bool GetMouseButtonDown(int button) => pressed && !wasPressed;
        public static bool GetMouseButtonUp(int button) => !pressed && wasPressed;
        internal static void EndFrame() => wasPressed = pressed;

        internal static void Reset()
        {
            pressed = wasPressed = false;
            mousePosition = Vector3.zero;
            touches = new Touch[0];
        }
    }

    /// <summary>Screen units map to world units one to one.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static string GetString(string key) => strings.TryGetValue(key, out var value) ? value : "";
        public static void SetString(string key, string value) => strings[key] = value;

        public static void DeleteAll()
        {
            ints.Clear();
            strings.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>The host ends its run when this is raised.</summary>
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class AudioSource : Component
    {
        /// <summary>Prints the volume heard: the scale times AudioListener.volume, which scales all output.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) =>
            Console.WriteLine($"sound {clip?.name} at {volumeScale * AudioListener.volume:0.##}");
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }
}
