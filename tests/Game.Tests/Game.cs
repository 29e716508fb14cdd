// Test helper: starts the game in a scene on a fresh save folder and runs typed commands.
using System;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static void Start(string scene, Action saves = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("GAME_SAVE_DIR", dir);
        Time.timeScale = 1;
        Screen.SetResolution(1280, 720, true);
        AudioListener.volume = 1;
        Application.Quitting = false;
        UnityEngine.Input.Touches.Clear();
        Scenes.Register();
        saves?.Invoke();
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>Starts a scene made by the test, wired before Awake as a Unity scene would be.</summary>
    public static void Build(Action build, Action saves = null)
    {
        Start("MainMenu", saves);
        Engine.SceneBuilder = name => { if (name != "Test") return false; build(); return true; };
        Engine.LoadScene("Test");
        Engine.Frame();
    }

    public static string Run(params string[] commands) { return string.Join("\n", commands.Select(Program.Run)); }
    public static GameObject Find(string name) { return Engine.Objects.First(g => g.name == name); }
    public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
    public static string Text(string name) { return Get<Text>(name).text; }
}
