using System;
using System.IO;
using System.Reflection;
using EngineHost;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh run of the game: empty PlayerPrefs in its own folder, the scripts' static
/// state as at start-up, the three scenes of example/ registered. Commands go in as a player types them.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter screen = new StringWriter();

    protected GameTest()
    {
        Host.Reset(folder);
        foreach (Type type in typeof(manage).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Host.Screen = screen;
        Scenes.Register();
    }

    /// <summary>Saves prefs before the scene loads, as an earlier run would have.</summary>
    protected static void Saved(string key, int value) => PlayerPrefs.SetInt(key, value);

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected static void Play(params string[] lines)
    {
        foreach (string line in lines) Commands.Run(line);
    }

    /// <summary>Loads scene 1 (the menu) or 2 (a level) straight away, as the scene before it would.</summary>
    protected static void Open(int scene)
    {
        Host.Load(scene);
        Host.Frame();
    }

    /// <summary>What the player sees now: the screen's lines so far and the canvases on show.</summary>
    protected string Screen => screen + Host.Show();

    protected string Output => screen.ToString();

    /// <summary>Level n as the menu's race opens it, its instructions closed and the camera animation done.</summary>
    protected static void StartLevel(int n)
    {
        Saved("LevelNumber", n);
        Open(2);
        Play("click Start", "send Manage camstnl");
    }

    /// <summary>Takes blocks first..last out of the task zone.</summary>
    protected static void TakeOut(int first, int last)
    {
        for (int i = first; i <= last; i++) Play("part Block" + i + " TaskZone");
    }

    protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;

    protected static GameObject Find(string name) => Host.Find(name);

    protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

    public void Dispose()
    {
        Host.Shutdown();
        Directory.Delete(folder, true);
    }
}
