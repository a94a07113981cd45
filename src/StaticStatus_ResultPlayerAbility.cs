/*
 * Holds ability values as static doubles, all zero until some script assigns them. These are the
 * result HP, attack and energy, plus a current and next value per ability for display.
 */
using UnityEngine;

public class StaticStatus_ResultPlayerAbility : MonoBehaviour {

    //TheGame
    public static double resultHP, resultAttack, resultEnergy;

    //Diplay
    public static double AbilityHP_nowAbility;
    public static double AbilityHP_nextAbility;
    public static double AbilityAttack_nowAbility;
    public static double AbilityAttack_nextAbility;
    public static double AbilityEnergy_nowAbility;
    public static double AbilityEnergy_nextAbility;
}
