// Stand-in for the Unity engine, written for this project from the game's calls (not the engine's
// code): time, the keyboard that the host sets, logging, settings, and devices that keep what they
// were told (animator, audio, camera, GUI labels) in place of drawing or playing it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static int levelStartFrame;

        public static int frameCount { get; internal set; }
        /// <summary>
        /// A fixed 0.02 seconds per frame in this stub, unlike Unity, where it is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => frameCount * deltaTime;
        public static float timeSinceLevelLoad => (frameCount - levelStartFrame) * deltaTime;
    }

    public enum KeyCode
    {
        Space = 32,
    }

    public static class Input
    {
        // Set by the host in place of the keyboard.
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>
        /// An axis the host has not set reads 0 here, whereas Unity throws for an axis that is not
        /// set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class QualitySettings
    {
        static int level = 3;

        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => level = index;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name) => triggers.Add(name);
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop, isPlaying;
        public readonly List<string> played = new List<string>();

        public void Play()
        {
            isPlaying = true;
            // A null clip throws here on reading its name, unlike Unity, where playing without a
            // clip does nothing.
            played.Add(clip.name);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(clip.name);
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin;
        // The labels of the last frame, standing in for the screen.
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text) => labels.Add(text);
    }

    public class ParticleSystem : Component
    {
    }

    public class SerializeField : Attribute
    {
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}
