// Stand-in for UnityEngine.Random, written for this project's scripts: no Unity here.
namespace UnityEngine;

public static class Random {

    private static readonly System.Random random = new System.Random();

    /// <summary>
    /// From min up to, not including, max.
    /// </summary>
    public static int Range (int min, int max) => random.Next(min, max);
}
