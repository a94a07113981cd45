/*
 * Moves gold, gems, player progress, the character unlock and the twelve mission flags between the
 * statics and a single JSON record in PlayerPrefs. SaveData starts from the stored record and
 * overwrites only those fields. LoadData copies them back only when a record exists, and it marks
 * the data as loaded either way, so the home controller's Awake skips loading for the rest of the
 * run.
 */
using UnityEngine;

/// <summary>
/// Keeps the game's statics as one SaveStatus_DinoGame, in JSON, in PlayerPrefs; fields that no
/// static holds are left as they were saved.
/// </summary>
public static class Utility_SaveLoadGame {

    /// <summary>
    /// One key holds the whole record, so saving and loading always touch the same single string.
    /// </summary>
    private const string saveKey = "SaveStatus_DinoGame";

    public static void SaveData ()
    {
        // With nothing stored, ReadSave hands back a new record, so a first save starts from
        // default values.
        SaveStatus_DinoGame save = ReadSave();
        save.nowGold = StaticStatus_Game.nowGold;
        save.nowGem = StaticStatus_Game.nowGem;
        save.nowCharacterIndex = StaticStatus_Player.NowPlayer.nowCharacterIndex;
        save.nowLevel = StaticStatus_Player.NowPlayer.nowLevel;
        save.nowExp = StaticStatus_Player.NowPlayer.nowExp;
        save.isUnlockCharacter_2 = StaticStatus_Player.Character_2.isUnlock;
        save.isClearedMission_1 = StaticStatus_Mission.Mission_1.isCleared;
        save.isClearedMission_2 = StaticStatus_Mission.Mission_2.isCleared;
        save.isClearedMission_3 = StaticStatus_Mission.Mission_3.isCleared;
        save.isClearedMission_4 = StaticStatus_Mission.Mission_4.isCleared;
        save.isClearedMission_5 = StaticStatus_Mission.Mission_5.isCleared;
        save.isClearedMission_6 = StaticStatus_Mission.Mission_6.isCleared;
        save.isClearedMission_7 = StaticStatus_Mission.Mission_7.isCleared;
        save.isClearedMission_8 = StaticStatus_Mission.Mission_8.isCleared;
        save.isClearedMission_9 = StaticStatus_Mission.Mission_9.isCleared;
        save.isClearedMission_10 = StaticStatus_Mission.Mission_10.isCleared;
        save.isClearedMission_11 = StaticStatus_Mission.Mission_11.isCleared;
        save.isClearedMission_12 = StaticStatus_Mission.Mission_12.isCleared;
        // Each call rewrites the whole record in one write.
        PlayerPrefs.SetString(saveKey, JsonUtility.ToJson(save));
    }

    public static void LoadData ()
    {
        // With no record, the statics keep their initial values, e.g. nowLevel 1.
        if (PlayerPrefs.GetString(saveKey) != string.Empty)
        {
            // ReadSave reads the key again, and the check above has already ruled out the empty
            // case.
            SaveStatus_DinoGame save = ReadSave();
            StaticStatus_Game.nowGold = save.nowGold;
            StaticStatus_Game.nowGem = save.nowGem;
            StaticStatus_Player.NowPlayer.nowCharacterIndex = save.nowCharacterIndex;
            StaticStatus_Player.NowPlayer.nowLevel = save.nowLevel;
            StaticStatus_Player.NowPlayer.nowExp = save.nowExp;
            StaticStatus_Player.Character_2.isUnlock = save.isUnlockCharacter_2;
            StaticStatus_Mission.Mission_1.isCleared = save.isClearedMission_1;
            StaticStatus_Mission.Mission_2.isCleared = save.isClearedMission_2;
            StaticStatus_Mission.Mission_3.isCleared = save.isClearedMission_3;
            StaticStatus_Mission.Mission_4.isCleared = save.isClearedMission_4;
            StaticStatus_Mission.Mission_5.isCleared = save.isClearedMission_5;
            StaticStatus_Mission.Mission_6.isCleared = save.isClearedMission_6;
            StaticStatus_Mission.Mission_7.isCleared = save.isClearedMission_7;
            StaticStatus_Mission.Mission_8.isCleared = save.isClearedMission_8;
            StaticStatus_Mission.Mission_9.isCleared = save.isClearedMission_9;
            StaticStatus_Mission.Mission_10.isCleared = save.isClearedMission_10;
            StaticStatus_Mission.Mission_11.isCleared = save.isClearedMission_11;
            StaticStatus_Mission.Mission_12.isCleared = save.isClearedMission_12;
        }
        // Set even when nothing was stored, so a first run also counts as loaded and is not read
        // again.
        StaticStatus_Game.isLoadData = true;
    }

    private static SaveStatus_DinoGame ReadSave ()
    {
        string json = PlayerPrefs.GetString(saveKey);
        // An empty string stands for no save. JsonUtility leaves any field missing from the JSON
        // at the value a new record has.
        return json == string.Empty ? new SaveStatus_DinoGame() : JsonUtility.FromJson<SaveStatus_DinoGame>(json);
    }
}
