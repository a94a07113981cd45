// The engine's part: builds each scene from the game's own classes, as Unity's scene files would,
// and is the scene loader that Application.LoadLevel calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

    private static readonly List<GameObject> opening = new List<GameObject>();

    /// <summary>
    /// Builds with every root off, so no script wakes before its fields are set, then turns the
    /// roots on in the order they were made.
    /// </summary>
    public static void Load (string name) {
        if (name == "DinoSimulator_Home") {
            HomeScene.Build();
        } else if (name == "DinoSimulator_Play") {
            PlayScene.Build();
        } else {
            Console.WriteLine("no scene named " + name);
        }
        foreach (GameObject root in opening) {
            root.SetActive(true);
        }
        opening.Clear();
    }

    public static GameObject Root (string name, bool active = true) {
        GameObject root = new GameObject(name);
        root.SetActive(false);
        if (active) {
            opening.Add(root);
        }
        return root;
    }

    public static GameObject Make (string name, GameObject parent, bool active = true) {
        GameObject made = new GameObject(name);
        made.transform.SetParent(parent.transform, false);
        made.SetActive(active);
        return made;
    }

    public static Text Text (string name, GameObject parent, string text = "") {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    public static Image Image (string name, GameObject parent) => Make(name, parent).AddComponent<Image>();

    public static GameObject Button (string name, GameObject parent, Action onClick) {
        GameObject button = Make(name, parent);
        button.AddComponent<Image>();
        button.AddComponent<Button>().onClick = onClick;
        return button;
    }

    public static Toggle Toggle (string name, GameObject parent, Action<bool> onValueChanged) {
        Toggle toggle = Make(name, parent).AddComponent<Toggle>();
        toggle.onValueChanged = onValueChanged;
        return toggle;
    }

    /// <summary>
    /// Blank placeholders for the art and sound, named as the scripts name them.
    /// </summary>
    public static Sprite Sprite (string name) => new Sprite { name = name };

    public static AudioClip Clip (string name) => new AudioClip { name = name };
}
