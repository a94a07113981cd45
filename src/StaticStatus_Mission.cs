/*
 * Holds whether each of the twelve missions is cleared, as one static flag per nested class, and
 * works out from those flags which mission is unlocked next.
 */
using UnityEngine;
using System;

/// <summary>
/// One cleared flag per mission, as process-wide statics; Utility_SaveLoadGame keeps them between
/// runs.
/// </summary>
public class StaticStatus_Mission : MonoBehaviour {

    public class NowMission
    {
        /// <summary>
        /// The mission after the highest cleared one, 1 when none is cleared, 12 at most.
        /// </summary>
        public static int nowUnlockMission
        {
            get
            {
                // The order matters: index 0 is Mission_1, so index i stands for mission i + 1.
                bool[] cleared = { Mission_1.isCleared, Mission_2.isCleared, Mission_3.isCleared, Mission_4.isCleared, Mission_5.isCleared, Mission_6.isCleared,
                    Mission_7.isCleared, Mission_8.isCleared, Mission_9.isCleared, Mission_10.isCleared, Mission_11.isCleared, Mission_12.isCleared };
                // LastIndexOf gives the 0-based index of the last true flag, or -1 when there is
                // none. Adding 1 turns that into the mission number, or 0.
                int highestCleared = Array.LastIndexOf(cleared, true) + 1;
                // For example, with missions 1 and 3 cleared, highestCleared is 3 and the result
                // is 4. With all twelve cleared, 13 is capped to 12.
                return Math.Min(highestCleared + 1, cleared.Length);
            }
        }
    }

    public class Mission_1 { public static bool isCleared; }
    public class Mission_2 { public static bool isCleared; }
    public class Mission_3 { public static bool isCleared; }
    public class Mission_4 { public static bool isCleared; }
    public class Mission_5 { public static bool isCleared; }
    public class Mission_6 { public static bool isCleared; }
    public class Mission_7 { public static bool isCleared; }
    public class Mission_8 { public static bool isCleared; }
    public class Mission_9 { public static bool isCleared; }
    public class Mission_10 { public static bool isCleared; }
    public class Mission_11 { public static bool isCleared; }
    public class Mission_12 { public static bool isCleared; }
}
