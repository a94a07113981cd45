// Stand-in for UnityEngine.Time, written for this project's scripts: no Unity here.
// Every frame here is one fixed step long.
namespace UnityEngine;

public static class Time {

    public static float deltaTime => 0.02f;

    public static float fixedDeltaTime => deltaTime;

    public static float fixedTime { get; internal set; }
}
