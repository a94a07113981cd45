// Stand-in for the Unity player loop, which this project's scripts need and no package serves.
// Run and GetRootGameObjects (for the example's show) are the stand-in's additions to the engine's
// surface, beside Application.sceneLoader.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine {

    internal static readonly List<GameObject> roots = new List<GameObject>();
    internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
    private static int frame;

    /// <summary>
    /// Runs frames for the given seconds: Start once, then FixedUpdate, Update, due Invoke calls
    /// and coroutines, then due Destroys.
    /// </summary>
    public static void Run (float seconds) {
        for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) {
            frame++;
            Time.fixedTime = frame * Time.deltaTime;
            List<MonoBehaviour> behaviours = All().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => b.live && !b.started)) {
                b.started = true;
                b.Send("Start");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.live && b.started)) {
                b.Send("FixedUpdate");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.live && b.started)) {
                b.Send("Update");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.live && b.started)) {
                b.RunDue();
            }
            foreach (var due in destroys.Where(d => IsDue(d.due)).ToList()) {
                destroys.Remove(due);
                Object.Destroy(due.target);
            }
        }
    }

    /// <summary>
    /// The objects at the top of the open scene, as Unity's scene hands them out.
    /// </summary>
    public static GameObject[] GetRootGameObjects () => roots.ToArray();

    /// <summary>
    /// Whether a time set as fixedTime plus a delay has come, allowing for float rounding.
    /// </summary>
    internal static bool IsDue (float due) => due <= Time.fixedTime + 0.0001f;

    internal static IEnumerable<GameObject> All () => roots.ToList().SelectMany(r => r.Tree());
}
