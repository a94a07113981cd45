// Stand-in for UnityEngine.Camera, written for this project's scripts: no Unity here; nothing is drawn.
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour {

    /// <summary>
    /// The enabled camera on an active object tagged MainCamera, or null.
    /// </summary>
    public static Camera main => Engine.All()
        .Where(g => g.activeInHierarchy && g.tag == "MainCamera")
        .Select(g => g.GetComponent<Camera>())
        .FirstOrDefault(c => c != null && c.enabled);
}
