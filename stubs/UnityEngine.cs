// Stand-in for the Unity engine: only the members that the scripts call, and what the example host
// needs to drive them. It renders nothing; engine time, scenes and keys move as the host says.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        readonly List<(float due, string methodName)> invokes = new List<(float, string)>();

        public void Invoke(string methodName, float time)
        {
            invokes.Add((Time.time + time, methodName));
        }

        internal void RunDueInvokes()
        {
            foreach (var call in invokes.FindAll(c => c.due <= Time.time))
            {
                invokes.Remove(call);
                Run(call.methodName);
            }
        }

        // Runs this script's method of that name, if it has one, as the engine runs Start or Update.
        internal void Run(string methodName)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var method = GetType().GetMethod(methodName, flags, Type.EmptyTypes);
            if (method != null) method.Invoke(this, null);
        }
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; }
        public void SetActive(bool value) { activeSelf = value; }
    }

    public class AudioSource
    {
        public bool isPlaying { get; internal set; }
        public void Play() { isPlaying = true; }
    }

    public class Transform { }
    public class RectTransform : Transform { }
    public struct Vector2 { }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        internal static string levelToLoad, openedURL;
        internal static bool quitting;

        // The host loads the scene once the current call or frame ends.
        public static void LoadLevel(string name) { levelToLoad = name; }
        public static void OpenURL(string url) { openedURL = url; }
        public static void Quit() { quitting = true; }
    }

    public static class SystemInfo
    {
        public static bool supportsGyroscope { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static KeyCode keyDown; // in this frame
        public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
    }
}

namespace UnityEngine.VR
{
    public static class VRSettings
    {
        public static bool enabled;
        public static string loadedDeviceName { get; private set; }
        public static void LoadDeviceByName(string deviceName) { loadedDeviceName = deviceName; }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;
        public bool isPlaying { get; private set; }
        public double time { get; private set; }
        public double length { get; internal set; }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }

        // Engine time moves a playing video on; at its end it raises loopPointReached once.
        internal void Advance(float seconds)
        {
            if (!isPlaying || time >= length) return;
            time = Math.Min(time + seconds, length);
            if (time >= length && loopPointReached != null) loopPointReached(this);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public class PointerEventData { }
}

namespace UnityEngine.UI { }
