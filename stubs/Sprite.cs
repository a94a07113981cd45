// Stand-in for UnityEngine.Sprite, written for this project's scripts: no Unity here; a name only.
namespace UnityEngine;

public class Sprite : Object {
}
