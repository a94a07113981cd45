/*
 * Shows or hides the sold-out marker on a one-time shop entry chosen by packName, checked on every
 * enable. "ultimateCharacter" follows Character_2's unlock state, and "removeAds" follows the
 * removeAds PlayerPrefs flag. SetSoldOutUI applies the sold-out look at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoHome_ItemShopNonConsume_Label : MonoBehaviour {

    [Header("UI Object")]
    public GameObject SoldOut;
    public Text buttonShow_text;
    [Header("Pack Data")]
    public string packName;
    [Tooltip("Normal Variable")]
    private string nowStatus = "Normal";

    private void OnEnable ()
    {
        SetLabel();
    }

    private void SetLabel ()
    {
        CheckNowStatus();

        if (nowStatus == "SoldOut")
        {
            SoldOut.SetActive(true);
            buttonShow_text.text = "SOLD OUT";
        }
        else if (nowStatus == "Normal")
        {
            // Normal only hides the marker and leaves the button text as it was.
            SoldOut.SetActive(false);
        }
    }

    public void SetSoldOutUI ()
    {
        nowStatus = "SoldOut";
        SoldOut.SetActive(true);
        buttonShow_text.text = "SOLD OUT";
    }

    private void CheckNowStatus ()
    {
        if (packName == "ultimateCharacter")
        {
            if (StaticStatus_Player.Character_2.isUnlock)
            {
                nowStatus = "SoldOut";
            }
            else
            {
                nowStatus = "Normal";
            }
        }
        
        // Any other packName leaves nowStatus as it was, which starts as Normal.
        if (packName == "removeAds")
        {
            if (PlayerPrefs.GetInt("removeAds") == 1)
            {
                nowStatus = "SoldOut";
            }
            else
            {
                nowStatus = "Normal";
            }
        }
    }
}
