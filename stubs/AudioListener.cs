// Stand-in for UnityEngine.AudioListener, written for this project's scripts: no Unity here.
namespace UnityEngine;

public static class AudioListener {

    /// <summary>
    /// While on, only sources that ignore it are heard.
    /// </summary>
    public static bool pause;
}
