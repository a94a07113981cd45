// Stand-in for UnityEngine.Quaternion, written for this project's scripts: no Unity here.
// Euler angles in degrees turn about z, then x, then y, as the engine's do.
using System;

namespace UnityEngine;

public struct Quaternion {

    public float x, y, z, w;

    public Quaternion (float x, float y, float z, float w) {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    public static Quaternion Euler (float x, float y, float z) => Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);

    private static Quaternion Turn (float ax, float ay, float az, float degrees) {
        double half = degrees * Math.PI / 360;
        float s = (float)Math.Sin(half);
        return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
    }

    public Vector3 eulerAngles {
        get {
            double pitch = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
            double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
            double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
            return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
        }
    }

    /// <summary>
    /// This rounds to four decimal places before wrapping into 0 to 360, which Unity does not do:
    /// 359.99996 rounds to 360 and reads as 0.
    /// </summary>
    private static float Degrees (double radians) => (float)((Math.Round(radians * 180 / Math.PI, 4) + 360) % 360);

    public static Quaternion Inverse (Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

    public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
        a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    public static Vector3 operator * (Quaternion q, Vector3 v) {
        Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
        return new Vector3(turned.x, turned.y, turned.z);
    }
}
