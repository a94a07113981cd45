// Stand-in for UnityEngine.Mathf, written for this project's scripts: no Unity here.
using System;

namespace UnityEngine;

public static class Mathf {

    public static float Sin (float f) => (float)Math.Sin(f);

    public static float Cos (float f) => (float)Math.Cos(f);

    public static float Clamp01 (float value) => Math.Clamp(value, 0f, 1f);
}
