// Opens the example's own scenes and drives them with its commands, as a player or the calling
// script would; each test starts from cleared PlayerPrefs and statics.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game {

    private static StringWriter output = new StringWriter();

    public static string Output => output.ToString();

    public static void Clear () {
        PlayerPrefs.DeleteAll();
        NewRun();
    }

    /// <summary>
    /// What a new run of the app starts from: statics as their classes set them.
    /// </summary>
    public static void NewRun () {
        StaticStatus_Game.nowGold = StaticStatus_Game.nowGem = 0;
        StaticStatus_Game.isMuteBG = StaticStatus_Game.isMuteSFX = StaticStatus_Game.isLoadData = false;
        StaticStatus_Game.dieCount = 0;
        StaticStatus_Player.NowPlayer.nowLevel = 1;
        StaticStatus_Player.NowPlayer.nowExp = 0;
        StaticStatus_Player.NowPlayer.nowCharacterIndex = 0;
        StaticStatus_Player.Character_2.isUnlock = false;
        for (int i = 1; i <= 12; i++) {
            typeof(StaticStatus_Mission).GetNestedType("Mission_" + i).GetField("isCleared").SetValue(null, false);
        }
        AudioListener.pause = false;
        BleedBehavior.BloodAmount = BleedBehavior.minBloodAmount = 0;
    }

    public static void Open (string scene, params string[] commands) {
        output = new StringWriter();
        Console.SetOut(output);
        Application.sceneLoader = Scenes.Load;
        Application.LoadLevel(scene);
        Do(commands);
    }

    public static void Do (params string[] commands) {
        foreach (string command in commands) {
            Program.Execute(command);
        }
    }

    public static T Get<T> (string name) => GameObject.Find(name).GetComponent<T>();

    public static string Text (string name) => Get<UnityEngine.UI.Text>(name).text;

    public static bool Shown (string name) => GameObject.Find(name) != null;

    public static string Sprite (string name) => Get<UnityEngine.UI.Image>(name).sprite.name;

    /// <summary>
    /// Whether the named object's local position changes from one frame to the next within the
    /// given seconds.
    /// </summary>
    public static bool Moves (string name, float seconds) {
        Transform moving = GameObject.Find(name).transform;
        string before = moving.localPosition.ToString();
        for (float t = 0; t < seconds; t += Time.deltaTime) {
            Engine.Run(Time.deltaTime);
            if (moving.localPosition.ToString() != before) {
                return true;
            }
        }
        return false;
    }

    public static DateTime FirstPlay => Convert.ToDateTime(PlayerPrefs.GetString("firstTimePlay"));
}
