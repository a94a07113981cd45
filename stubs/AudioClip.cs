// Stand-in for UnityEngine.AudioClip, written for this project's scripts: no Unity here; a name only.
namespace UnityEngine;

public class AudioClip : Object {
}
