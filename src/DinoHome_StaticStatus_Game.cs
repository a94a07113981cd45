/*
 * Declares a serializable snapshot of game progress and a holder of static values that any script
 * reads or writes directly. SaveStatus_DinoGame groups currency, character, level, experience,
 * ability levels and mission-cleared flags in one plain object. StaticStatus_Game keeps currency,
 * mute flags, race-game state and reward values as static fields.
 */
using UnityEngine;
using System;

[Serializable]
public class SaveStatus_DinoGame
{

    public double nowGold, nowGem;
    public int nowCharacterIndex;
    public int nowLevel;
    public double nowExp;
    public bool isUnlockCharacter_1, isUnlockCharacter_2;
    public int abilityHP_level, abilityAttack_level, abilityEnergy_level;
    public bool isClearedMission_1, isClearedMission_2, isClearedMission_3, isClearedMission_4, isClearedMission_5, isClearedMission_6;
    public bool isClearedMission_7, isClearedMission_8, isClearedMission_9, isClearedMission_10, isClearedMission_11, isClearedMission_12;

}

public class StaticStatus_Game : MonoBehaviour {
    
    public static double nowGold, nowGem;

    public static bool isMuteBG, isMuteSFX;

    //RaceGame
    public static bool isLoadData;
    public static int dieCount;

    //DinoHome_GameController <------ Controller
    public static double valueGoldLevelPlayer = 9;
    public static double valueGoldReward = 9;
    public static double valueGemReward = 1;
}
