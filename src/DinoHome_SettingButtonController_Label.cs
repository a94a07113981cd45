/*
 * Loads and saves the mute settings for background music and sound effects, and keeps two toggles
 * in step with them. Awake reads PlayerPrefs into StaticStatus_Game, applies the values to the
 * audio, then sets the toggles. The toggle handlers write the statics back, apply them and save.
 * Music is muted through its AudioSource, while effects are muted by pausing the AudioListener.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoHome_SettingButtonController_Label : MonoBehaviour {

    [Header("AudioSource BG")]
    public AudioSource BG_sound;
    [Header("UI Object")]
    public Toggle toggle_BG;
    public Toggle toggle_SFX;
    [Header("Sound")]
    public AudioClip click_sound;
    public AudioClip close_sound;

    private void Awake ()
    {
        //Start Game
        BG_sound.ignoreListenerPause = true;
        // Loading first makes the audio settings and toggles below use the saved values.
        LoadPlayerPrefs();
        BG_sound.mute = StaticStatus_Game.isMuteBG;
        // BG_sound ignores this listener pause, so muting effects leaves the music playing.
        AudioListener.pause = StaticStatus_Game.isMuteSFX;
        SetLabel();
    }

    //================= Setting List ==================
    //Other Apps
    public void Rate_Button ()
    {
        AudioSource.PlayClipAtPoint(click_sound, transform.position);
        Application.OpenURL(StaticWord.androidMarket);
    }

    public void MoreGames_Button ()
    {
        AudioSource.PlayClipAtPoint(click_sound, transform.position);
        Application.OpenURL("market://search?q=pub:alreVan");
    }

    //BackGround
    public void SetLabel ()
    {
        if(StaticStatus_Game.isMuteBG)
        {
            // A toggle that is on means the sound plays, so its state is the inverse of the mute
            // flag.
            toggle_BG.isOn = false;
        }
        else
        {
            toggle_BG.isOn = true;
        }

        if (StaticStatus_Game.isMuteSFX)
        {
            toggle_SFX.isOn = false;
        }
        else
        {
            toggle_SFX.isOn = true;
        }
    }

    public void CheckBG_Toggle (bool newToggle)
    {
        // The parameter is unused; the state is read back from the toggle itself.
        StaticStatus_Game.isMuteBG = !toggle_BG.isOn;
        BG_sound.mute = StaticStatus_Game.isMuteBG;
        SavePlayerPrefs();
    }

    //SoundEffect
    public void CheckSFX_Toggle (bool newToggle)
    {
        StaticStatus_Game.isMuteSFX = !toggle_SFX.isOn;
        AudioListener.pause = StaticStatus_Game.isMuteSFX;
        SavePlayerPrefs();
    }

    //================= Save & Load ==================
    private void SavePlayerPrefs ()
    {
        //SettingPrefs
        if (StaticStatus_Game.isMuteBG)
        {
            // Music is saved under "MuteBG" and effects under "isMuteSFX", the same keys
            // LoadPlayerPrefs reads.
            PlayerPrefs.SetInt("MuteBG", 1);
        }
        else
        {
            PlayerPrefs.SetInt("MuteBG", 0);
        }
        if (StaticStatus_Game.isMuteSFX)
        {
            PlayerPrefs.SetInt("isMuteSFX", 1);
        }
        else
        {
            PlayerPrefs.SetInt("isMuteSFX", 0);
        }
    }

    private void LoadPlayerPrefs ()
    {
        //If Never Open App
        if (PlayerPrefs.GetString("firstTimePlay") == string.Empty)
        {
            return;
        }

        //SettingPrefs
        if (PlayerPrefs.GetInt("MuteBG") == 1)
        {
            StaticStatus_Game.isMuteBG = true;
        }
        else
        {
            StaticStatus_Game.isMuteBG = false;
        }
        if (PlayerPrefs.GetInt("isMuteSFX") == 1)
        {
            StaticStatus_Game.isMuteSFX = true;
        }
        else
        {
            StaticStatus_Game.isMuteSFX = false;
        }
    }
}
