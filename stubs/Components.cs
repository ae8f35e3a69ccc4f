// Stand-in of Unity's rendering, camera, audio and device services, not the real engine: only what
// the game's scripts call, and the few fields the host sets (touches, keys, mouse).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public bool flipX;
    }

    public class Camera : Behaviour
    {
        const float screenWidth = 1080f, screenHeight = 1920f, orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                return Engine.Active().Where(g => g.tag == "MainCamera")
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        /// <summary>
        /// Uses a fixed 1080 by 1920 screen and orthographic size 5, ignoring z and the camera's
        /// settings, unlike Unity.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / screenHeight;
            Vector3 fromCentre = position - new Vector3(screenWidth / 2f, screenHeight / 2f, 0f);
            return transform.position + fromCentre * unitsPerPixel;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only sets isPlaying, which then stays true; unlike Unity, no sound plays and it never
        /// stops.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static bool anyKeyDown;
        public static Vector3 mousePosition;

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    /// <summary>
    /// Kept in memory only, unlike Unity, which saves these values between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class Application
    {
        public static string openedURL;

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("open " + url);
        }

        /// <summary>
        /// Does not end the program, unlike Unity's Quit.
        /// </summary>
        public static void Quit()
        {
            foreach (GameObject go in Engine.Active()) Engine.Send(go, "OnApplicationQuit", null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class Slider : Behaviour { public float value; }
    public class Toggle : Behaviour { public bool isOn; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.sceneToLoad = sceneName; }
    }
}
