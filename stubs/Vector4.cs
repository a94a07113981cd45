// Stand-in for UnityEngine.Vector4, written for this project's scripts: no Unity here.
namespace UnityEngine;

public struct Vector4 {

    public float x, y, z, w;

    public Vector4 (float x, float y, float z, float w) {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    public static Vector4 one => new Vector4(1, 1, 1, 1);

    public static implicit operator Color (Vector4 v) => new Color(v.x, v.y, v.z, v.w);
}
