// The start: opens the scene named by its argument, then reads commands, one a line, until its
// input ends: click NAME, call NAME METHOD [ARG ...], wait SECONDS, show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

    /// <summary>
    /// Lets Call reach private and static methods too, not just public instance ones.
    /// </summary>
    private const BindingFlags anyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static void Main (string[] args) {
        // Must be set before LoadLevel, which calls it after destroying the current roots.
        Application.sceneLoader = Scenes.Load;
        // With no argument, the home scene opens.
        Application.LoadLevel(args.Length > 0 ? args[0] : "DinoSimulator_Home");
        string line;
        // Reads until Console.ReadLine returns null at the end of input. A failing line only
        // prints its message, and the loop goes on.
        while ((line = Console.ReadLine()) != null) {
            try {
                Execute(line);
            } catch (Exception e) {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    public static void Execute (string line) {
        // Empty entries are dropped, so runs of spaces count as one and a blank line does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) {
            return;
        }
        // click and wait need exactly one operand. call needs at least a name and a method, and
        // any further words become arguments. show ignores extra words.
        if (words[0] == "click" && words.Length == 2) {
            Click(Find(words[1]));
        } else if (words[0] == "call" && words.Length >= 3) {
            Call(words[1], words[2], words.Skip(3).ToArray());
        } else if (words[0] == "wait" && words.Length == 2) {
            // Parsed with the invariant culture, so wait 0.5 reads the same under any locale.
            Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        } else if (words[0] == "show") {
            foreach (GameObject root in Engine.GetRootGameObjects()) {
                Show(root.transform, 0);
            }
        } else {
            throw new ArgumentException("use click NAME, call NAME METHOD [ARG ...], wait SECONDS or show");
        }
    }

    /// <summary>
    /// An object that is missing or inactive throws. A button inside a hidden panel can't be
    /// clicked until the panel is open.
    /// </summary>
    private static GameObject Find (string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);

    /// <summary>
    /// A toggle flips; a button calls what it is wired to.
    /// </summary>
    private static void Click (GameObject target) {
        // The toggle is checked first, so an object holding both a toggle and a button flips
        // rather than calls.
        Toggle toggle = target.GetComponent<Toggle>();
        Button button = target.GetComponent<Button>();
        if (toggle != null) {
            toggle.isOn = !toggle.isOn;
        } else if (button != null) {
            button.onClick();
        } else {
            throw new ArgumentException(target.name + " is no button or toggle");
        }
    }

    /// <summary>
    /// What other scripts and animation events do: calls the method on the component of the named
    /// object that has it, or on the static class of that name.
    /// </summary>
    private static void Call (string name, string method, string[] args) {
        // Unlike Find, a missing object is no error here. target stays null, and the name is then
        // tried as a type in the assembly that holds Fading.
        GameObject target = GameObject.Find(name);
        // The first component whose type has a method of that name is used, e.g. call Setting
        // Rate_Button reaches the setting label.
        object owner = target?.GetComponents<Component>().FirstOrDefault(c => c.GetType().GetMethod(method, anyMember) != null);
        // For a static class, owner stays null, which Invoke accepts for a static method.
        Type type = owner?.GetType() ?? typeof(Fading).Assembly.GetType(name);
        MethodInfo found = type?.GetMethod(method, anyMember) ?? throw new ArgumentException("no method " + method + " on " + name);
        ParameterInfo[] parameters = found.GetParameters();
        // The counts must match exactly; optional parameters are not filled in.
        if (parameters.Length != args.Length) {
            throw new ArgumentException(method + " takes " + parameters.Length + " arguments");
        }
        // Each word is converted to its parameter's type. For example, call ExpButtonEffect
        // StartFillEffect 40 passes 40f.
        found.Invoke(owner, parameters.Select((p, i) => Argument(args[i], p.ParameterType)).ToArray());
    }

    private static object Argument (string arg, Type type) {
        // A Component parameter takes an object name and gets the first component of that type on
        // it. A GameObject parameter gets the object itself, and any other type goes through
        // Convert.ChangeType.
        if (typeof(Component).IsAssignableFrom(type)) {
            return Find(arg).GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) ?? throw new ArgumentException(arg + " has no " + type.Name);
        }
        return type == typeof(GameObject) ? Find(arg) : Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// An object a line, indented by depth, with what a player would see of it.
    /// </summary>
    private static void Show (Transform t, int depth) {
        // Indents two spaces per level of depth. The inactive mark reflects activeSelf only, so a
        // child of an inactive parent shows no mark of its own.
        List<string> parts = new List<string> { new string(' ', depth * 2) + t.name + (t.gameObject.activeSelf ? string.Empty : " (inactive)") };
        // Values are compared by their printed text, so a value that prints the same as zero, one
        // or white is left out.
        if (t.localPosition.ToString() != Vector3.zero.ToString()) {
            parts.Add("at " + t.localPosition);
        }
        if (t.localRotation.eulerAngles.ToString() != Vector3.zero.ToString()) {
            parts.Add("turned " + t.localRotation.eulerAngles);
        }
        if (t.localScale.ToString() != new Vector3(1, 1, 1).ToString()) {
            parts.Add("scale " + t.localScale);
        }
        // Only these component types add words; others, such as the game's scripts, print nothing.
        foreach (Component c in t.gameObject.GetComponents<Component>()) {
            switch (c) {
                case Text text: parts.Add("\"" + text.text + "\""); break;
                case Image image: parts.Add("image " + (image.sprite == null ? "blank" : image.sprite.name) + (image.color.ToString() == new Color(1, 1, 1, 1).ToString() ? string.Empty : " " + image.color)); break;
                case Toggle toggle: parts.Add("toggle " + (toggle.isOn ? "on" : "off")); break;
                case Camera camera: parts.Add("camera " + (camera.enabled ? "on" : "off")); break;
                // Only the StageFail flag is printed, and it reads false when it was never set.
                case Animator animator: parts.Add("StageFail " + animator.GetBool("StageFail")); break;
                case AudioSource audio: parts.Add("audio " + audio.clip.name + (audio.mute ? " muted" : string.Empty)); break;
                case Fading fading: parts.Add("fade " + fading.alpha.ToString("0.00", CultureInfo.InvariantCulture)); break;
                // BloodAmount and minBloodAmount are read from the type, not the instance, so
                // every BleedBehavior prints the same values.
                case BleedBehavior: parts.Add("blood " + BleedBehavior.BloodAmount.ToString("0.00", CultureInfo.InvariantCulture) + ", resting at " + BleedBehavior.minBloodAmount.ToString("0.00", CultureInfo.InvariantCulture)); break;
            }
        }
        Console.WriteLine(string.Join("  ", parts));
        // Children are printed after their parent, depth first, in child order.
        for (int i = 0; i < t.childCount; i++) {
            Show(t.GetChild(i), depth + 1);
        }
    }
}
