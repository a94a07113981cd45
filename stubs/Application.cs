// Stand-in for UnityEngine.Application, written for this project's scripts: no Unity, store or
// browser here, so addresses and scene loads are printed.
using System;

namespace UnityEngine;

public static class Application {

    /// <summary>
    /// A plain placeholder for the app's store identifier.
    /// </summary>
    public static string identifier = "com.placeholder.game";

    /// <summary>
    /// Builds the named scene; the start sets it, as the engine reads scenes from its build.
    /// </summary>
    public static Action<string> sceneLoader;

    public static void OpenURL (string url) {
        Console.WriteLine("[url] " + url);
    }

    /// <summary>
    /// Destroys the objects of the scene open now, then builds the named one.
    /// </summary>
    public static void LoadLevel (string name) {
        Console.WriteLine("[scene] " + name);
        foreach (GameObject root in Engine.GetRootGameObjects()) {
            Object.Destroy(root);
        }
        sceneLoader(name);
    }
}
