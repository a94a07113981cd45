using UnityEngine;

/// <summary>
/// The player's progress as process-wide statics; Utility_SaveLoadGame keeps them between runs.
/// </summary>
public class StaticStatus_Player : MonoBehaviour {

    public class NowPlayer
    {
        public static int nowLevel = 1;
        public static int maxLevel = 10;
        public static double nowExp;
        public static int nowCharacterIndex;
        public static bool isRunning;
    }

    public class Character_2
    {
        public static bool isUnlock;
    }
}
