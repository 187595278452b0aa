// Stand-in for the Unity engine (UnityEngine): Time, Input, Screen, PlayerPrefs, Application,
// Debug, SystemInfo, WWW, the enums and attributes the game's scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, unscaledTime;
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch { public Vector2 position; public TouchPhase phase; public int fingerId; }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    /// <summary>The device: one pointer (the mouse's Fire1, as on a desktop) and the tilt.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        public static DeviceOrientation deviceOrientation = DeviceOrientation.Unknown;
        static bool held, down, up;

        /// <summary>
        /// Always zero touches here, so any GetTouch call throws, even where Unity would report
        /// touches from a touch screen.
        /// </summary>
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index));
        /// <summary>
        /// Any button name other than Fire1 gives false here, whereas Unity throws an
        /// ArgumentException for a button not set up in the Input Manager.
        /// </summary>
        public static bool GetButton(string name) => name == "Fire1" && held;
        public static bool GetButtonDown(string name) => name == "Fire1" && down;
        public static bool GetButtonUp(string name) => name == "Fire1" && up;

        public static void Press(float x, float y) { mousePosition = new Vector3(x, y, 0); held = down = true; }
        public static void Release(float x, float y) { mousePosition = new Vector3(x, y, 0); held = false; up = true; }
        internal static void EndFrame() { down = up = false; }
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    /// <summary>Kept in a JSON file named by the setting PLAYERPREFS_FILE (default PlayerPrefs.json).</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        public static string File => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.json";

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null)
                    values = System.IO.File.Exists(File)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(System.IO.File.ReadAllText(File))
                        : new Dictionary<string, JsonElement>();
                return values;
            }
        }

        static void Set(string key, object value)
        {
            Values[key ?? ""] = JsonSerializer.SerializeToElement(value);
            // Every set rewrites the whole file at once, whereas Unity keeps changes until
            // PlayerPrefs.Save or until the application quits.
            System.IO.File.WriteAllText(File, JsonSerializer.Serialize(Values));
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) =>
            Values.TryGetValue(key ?? "", out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) =>
            Values.TryGetValue(key ?? "", out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static void SetString(string key, string value) => Set(key, value);
        public static void DeleteAll()
        {
            Values.Clear();
            System.IO.File.WriteAllText(File, "{}");
        }
        public static IEnumerable<KeyValuePair<string, string>> All() =>
            Values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => new KeyValuePair<string, string>(p.Key, p.Value.ToString()));
    }

    public enum RuntimePlatform { OSXEditor, WindowsEditor, LinuxPlayer, IPhonePlayer, Android, WP8Player }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static int loadedLevel;
        public static int targetFrameRate;
        /// <summary>
        /// Fixed at LinuxPlayer and not mobile whatever the host is, whereas Unity reports the
        /// platform it actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isMobilePlatform => false;
        public static readonly List<string> openedURLs = new List<string>();

        public static void LoadLevel(string name) => Engine.RequestLoad(name);
        public static void LoadLevelAdditive(string name) => Engine.LoadScene(name, true);
        /// <summary>
        /// Only records and reports the URL; Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) { openedURLs.Add(url); Engine.Report("opened URL " + url); }
    }

    /// <summary>The log goes to standard error when the setting GAME_LOG is 1, else nowhere.</summary>
    public static class Debug
    {
        static readonly bool on = Environment.GetEnvironmentVariable("GAME_LOG") == "1";
        /// <summary>
        /// Unity keeps every Log message; here Log is silent unless GAME_LOG is 1, while LogError
        /// and LogException always write.
        /// </summary>
        public static void Log(object message) { if (on) Console.Error.WriteLine(message); }
        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
        public static void LogException(Exception e) => Console.Error.WriteLine("exception: " + e);
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.GetEnvironmentVariable("DEVICE_ID") ?? "host-device-" + Environment.MachineName;
    }

    /// <summary>
    /// A real HTTP GET. It takes at least a tenth of a second of game time, then the game waits for
    /// the answer, so runs repeat. The setting WWW_REDIRECT (for example http://127.0.0.1:8099) sends
    /// every request to that server instead of the URL's own scheme, host and port.
    /// </summary>
    public class WWW
    {
        public static string Redirect = Environment.GetEnvironmentVariable("WWW_REDIRECT");
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<HttpResponseMessage> request;
        readonly float started = Time.unscaledTime;
        byte[] body;
        string failure;
        public readonly string url;

        public WWW(string url)
        {
            this.url = url;
            var target = url;
            if (!string.IsNullOrEmpty(Redirect) && Uri.TryCreate(url, UriKind.Absolute, out var u))
                target = Redirect.TrimEnd('/') + u.PathAndQuery;
            try { request = client.GetAsync(target); }
            catch (Exception e) { failure = e.Message; }
        }

        public bool isDone
        {
            get
            {
                if (failure != null || body != null) return true;
                if (Time.unscaledTime - started < 0.1f) return false;
                try
                {
                    var response = request.Result;
                    if (!response.IsSuccessStatusCode) failure = ((int)response.StatusCode) + " " + response.ReasonPhrase;
                    else body = response.Content.ReadAsByteArrayAsync().Result;
                }
                catch (Exception e) { failure = e.GetBaseException().Message; }
                return true;
            }
        }

        public string error => isDone ? failure : null;
        public byte[] bytes => isDone ? body : null;
        public string text => bytes == null ? "" : System.Text.Encoding.UTF8.GetString(body);
        /// <summary>
        /// The body is never decoded: any answer that has one gives a fresh 2×2 texture named by
        /// the URL, whereas Unity loads the downloaded image into the texture.
        /// </summary>
        public Texture2D texture => bytes == null ? null : new Texture2D(2, 2) { name = url };
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
}
