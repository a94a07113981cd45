using UnityEngine;
using System;

/// <summary>
/// The home scene creates this first, so its Awake runs before the other home scripts read the
/// statics or "firstTimePlay".
/// </summary>
public class DinoHome_GameController : MonoBehaviour {

    private void Awake ()
    {
        // Loaded once a run; coming back from the play scene keeps what that scene changed.
        if (!StaticStatus_Game.isLoadData)
        {
            Utility_SaveLoadGame.LoadData();
        }
        if (PlayerPrefs.GetString("firstTimePlay") == string.Empty)
        {
            PlayerPrefs.SetString("firstTimePlay", DateTime.Now.ToString("o"));
        }
    }

    public void ExpButton_Upgrade ()
    {
        StaticStatus_Game.nowGem -= Utility_Player.CalculateGemRequired();
        StaticStatus_Player.NowPlayer.nowLevel++;
        StaticStatus_Player.NowPlayer.nowExp = 0;
        Utility_SaveLoadGame.SaveData();
    }

    public void ExpButton_Ultimate ()
    {
        ExpButton_Upgrade();
    }
}
