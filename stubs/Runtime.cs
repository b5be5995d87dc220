// Stand-in for Unity's runtime services (not Unity's code): time, input fed by the host, the
// application, preferences in memory, the screen, the log, and WWW as a real HTTP GET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Input
    {
        static readonly HashSet<string> events = new HashSet<string>();

        // Set by the host.
        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button) => events.Contains("down" + button);
        public static bool GetMouseButtonUp(int button) => events.Contains("up" + button);
        public static bool GetKeyDown(string key) => events.Contains("key " + key);

        // Host hooks: what goes down or up is seen during the next frame only.
        public static void PressMouseButton(int button) => events.Add("down" + button);
        public static void ReleaseMouseButton(int button) => events.Add("up" + button);
        public static void PressKey(string key) => events.Add("key " + key);
        internal static void Clear() => events.Clear();
    }

    public static class Application
    {
        public static string persistentDataPath =>
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FurnitureViewer")).FullName;

        // Writes a blank screen-sized PNG.
        public static void CaptureScreenshot(string filename) =>
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new Texture2D(Screen.width, Screen.height).EncodeToPNG());

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void Quit() => Debug.Log("Quit");

        public static void LoadLevel(int index)
        {
            Debug.Log("LoadLevel " + index);
            foreach (GameObject g in GameObject.all.ToList())
                Object.Destroy(g);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // The download is done when the object is made, through .NET's default proxy setting.
    public class WWW : IDisposable
    {
        public string error;

        public WWW(string url)
        {
            try
            {
                using HttpClient client = new HttpClient();
                client.GetAsync(url).GetAwaiter().GetResult().EnsureSuccessStatusCode();
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public void Dispose() { }
    }
}
