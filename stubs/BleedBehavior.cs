// Stand-in for the blood overlay asset's BleedBehavior, written for this project's scripts: its two
// amounts only; drawing the overlay is the renderer's, not rebuilt.
using UnityEngine;

public class BleedBehavior : MonoBehaviour {

    public static float BloodAmount;
    public static float minBloodAmount;
}
