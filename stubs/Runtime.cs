// Stand-in for the engine's runtime services (Time, PlayerPrefs, Application, Debug, AudioListener,
// Screen, SceneManager, yield instructions, Gizmos): not the engine, only what src/ uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    /// <summary>Saved in "prefs.txt" under Application.persistentDataPath, so they last from run to run.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static bool dirty;

        internal static Dictionary<string, int> All
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                string file = Path.Combine(Application.persistentDataPath, "prefs.txt");
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int eq = line.LastIndexOf('=');
                        if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
                    }
                return values;
            }
        }

        public static int GetInt(string key) => All.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            if (All.TryGetValue(key, out int old) && old == value) return;
            All[key] = value;
            dirty = true;
        }

        internal static void Flush()
        {
            if (!dirty) return;
            Directory.CreateDirectory(Application.persistentDataPath);
            var lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in All) lines.Add(kv.Key + "=" + kv.Value.ToString(CultureInfo.InvariantCulture));
            File.WriteAllLines(Path.Combine(Application.persistentDataPath, "prefs.txt"), lines);
            dirty = false;
        }

        internal static void Reload() { values = null; dirty = false; }
    }

    public static class Application
    {
        /// <summary>The folder of saved data and the log: $GAME_DATA_PATH, else the user's data folder.</summary>
        public static string persistentDataPath { get; internal set; } = DefaultDataPath();
        /// <summary>
        /// Always false in this stub, while Unity reports true when the game runs inside its
        /// editor.
        /// </summary>
        public static bool isEditor => false;
        public static int loadedLevel => Engine.loadedLevel;

        internal static string DefaultDataPath() =>
            Environment.GetEnvironmentVariable("GAME_DATA_PATH") is string p && p != ""
                ? p
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FarmMachines");

        public static void LoadLevel(string name) => LoadLevel(Engine.scenes.FindIndex(s => s.name == name));

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.scenes.Count) { Debug.Log("Scene " + index + " couldn't be loaded: it is not in the build"); return; }
            Engine.loadRequest = index;
        }

        public static void Quit() => Engine.quit = true;
        /// <summary>
        /// Writes the link as a line of output instead of opening it in a browser as Unity does.
        /// </summary>
        public static void OpenURL(string url) => Engine.Screen("open url: " + url);
    }

    /// <summary>Writes to Player.log under Application.persistentDataPath, as a player's log.</summary>
    public static class Debug
    {
        static StreamWriter log;

        public static void Log(object message)
        {
            if (log == null)
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                log = new StreamWriter(Path.Combine(Application.persistentDataPath, "Player.log"), true);
            }
            log.WriteLine(Convert.ToString(message, CultureInfo.InvariantCulture));
        }

        internal static void Close()
        {
            log?.Dispose();
            log = null;
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, unlike Unity, which reports the size of the real
        /// display.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame { }

    public static class Gizmos
    {
        /// <summary>
        /// Prints the two end points as text rather than drawing a line in the scene view as Unity
        /// does.
        /// </summary>
        public static void DrawLine(Vector3 from, Vector3 to) => Engine.Screen("gizmo line " + from + " -> " + to);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
    }
}
