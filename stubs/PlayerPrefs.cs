// Stand-in for UnityEngine.PlayerPrefs, written for this project's scripts: no Unity here.
// Kept as key=value lines in PlayerPrefs.txt in the working folder, so they last from run to run.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs {

    private const string file = "PlayerPrefs.txt";
    private static readonly Dictionary<string, string> prefs = File.Exists(file)
        ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
        : new Dictionary<string, string>();

    public static int GetInt (string key) => prefs.TryGetValue(key, out string value) ? int.Parse(value) : 0;

    public static void SetInt (string key, int value) {
        SetString(key, value.ToString());
    }

    public static string GetString (string key) => prefs.TryGetValue(key, out string value) ? value : string.Empty;

    public static void SetString (string key, string value) {
        prefs[key] = value;
        Save();
    }

    public static void DeleteAll () {
        prefs.Clear();
        Save();
    }

    private static void Save () {
        File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
    }
}
