// Stand-in for the Unity engine (UnityEngine): platform services – PlayerPrefs in a JSON file, Debug console output, Application, RenderSettings, the on-screen keyboard and WWW (a real HTTP GET).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>Saved settings, kept in the JSON file FilePath names and written on every change.</summary>
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            WriteIndented = true,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals
        };
        static string path;
        static Store store;

        /// <summary>The prefs file: environment variable GAME_PREFS, else "playerprefs.json" in the current directory. Setting it loads that file.</summary>
        public static string FilePath
        {
            get
            {
                if (path == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_PREFS");
                    path = string.IsNullOrEmpty(env) ? Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.json") : env;
                }
                return path;
            }
            set { path = value; Load(); }
        }

        static Store Data { get { if (store == null) Load(); return store; } }

        static void Load()
        {
            store = new Store();
            try
            {
                if (File.Exists(FilePath))
                    store = JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath), options) ?? new Store();
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot read " + FilePath + ": " + e.Message); }
            store.ints = store.ints ?? new Dictionary<string, int>();
            store.floats = store.floats ?? new Dictionary<string, float>();
            store.strings = store.strings ?? new Dictionary<string, string>();
        }

        public static void Save()
        {
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(Data, options));
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot write " + FilePath + ": " + e.Message); }
        }

        static void Remove(string key) { Data.ints.Remove(key); Data.floats.Remove(key); Data.strings.Remove(key); }

        public static void SetInt(string key, int value) { Remove(key); Data.ints[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Remove(key); Data.floats[key] = value; Save(); }
        public static void SetString(string key, string value) { Remove(key); Data.strings[key] = value ?? ""; Save(); }

        public static int GetInt(string key, int defaultValue) { int v; return Data.ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static float GetFloat(string key, float defaultValue) { float v; return Data.floats.TryGetValue(key, out v) ? v : defaultValue; }
        public static string GetString(string key, string defaultValue) { string v; return Data.strings.TryGetValue(key, out v) ? v : defaultValue; }
    }

    public static class Debug
    {
        /// <summary>Host: where log lines go; null (the default) means the console's current output.</summary>
        public static TextWriter Output;

        static void Write(string prefix, object message) { (Output ?? Console.Out).WriteLine(prefix + (message == null ? "Null" : message.ToString())); }

        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
    }

    public static class Application
    {
        public static bool isPlaying { get { return true; } }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    /// <summary>The on-screen keyboard; the host types into the open one with HostType.</summary>
    public class TouchScreenKeyboard
    {
        /// <summary>The keyboard last opened (host).</summary>
        public static TouchScreenKeyboard current { get; internal set; }

        public string text { get; set; }
        public bool done { get; private set; }
        public bool wasCanceled { get; private set; }
        public bool active { get; set; }

        public static TouchScreenKeyboard Open(string text)
        {
            current = new TouchScreenKeyboard { text = text ?? "", active = true };
            return current;
        }

        /// <summary>Host: sets the open keyboard's text and marks it done; false if none is open.</summary>
        public static bool HostType(string text)
        {
            TouchScreenKeyboard k = current;
            if (k == null || !k.active) return false;
            k.text = text ?? "";
            k.done = true;
            k.active = false;
            return true;
        }
    }

    /// <summary>A real HTTP GET started by the constructor; a coroutine that yields it resumes once it is done.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        static int pending;

        volatile bool finished;
        string failure;
        byte[] body = new byte[0];

        /// <summary>Requests not yet finished (the host may wait for them, see EngineLoop.WaitForRequests).</summary>
        public static int PendingCount { get { return Volatile.Read(ref pending); } }

        public WWW(string url)
        {
            Interlocked.Increment(ref pending);
            Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage response = await client.GetAsync(url))
                    {
                        body = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (TaskCanceledException) { failure = "Request timeout"; }
                catch (Exception e) { failure = e.Message; }
                finally
                {
                    finished = true;
                    Interlocked.Decrement(ref pending);
                }
            });
        }

        /// <summary>Null while running or on success; a message on failure or a non-2xx status.</summary>
        public string error { get { return finished ? failure : null; } }
        public string text { get { return finished ? Encoding.UTF8.GetString(body) : ""; } }
        public override bool keepWaiting { get { return !finished; } }
    }
}
