// Stand-in for UnityEngine.Color, written for this project's scripts: no Unity here.
using System.Globalization;

namespace UnityEngine;

public struct Color {

    public float r, g, b, a;

    public Color (float r, float g, float b, float a) {
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
    }

    public override string ToString () => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a);
}
