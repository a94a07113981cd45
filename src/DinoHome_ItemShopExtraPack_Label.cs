/*
 * Drives one extra-pack shop entry through three states: Normal with a countdown, Expired, and
 * SoldOut. Each state shows its own child object and button text. On enable, CheckNowStatus reads
 * PlayerPrefs for the pack chosen by packName; a bought flag wins over an expired flag, and
 * otherwise the time left is measured from the stored firstTimePlay. While the entry is Normal,
 * Update lowers the time left each frame and, at zero, writes the pack's expired flag and redraws.
 * SetSoldOutUI switches straight to SoldOut without reading PlayerPrefs.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class DinoHome_ItemShopExtraPack_Label : MonoBehaviour {

    [Header("UI Object")]
    public GameObject Normal;
    public GameObject Expired, SoldOut;
    public Text countTime_text, buttonShow_text;
    [Header("Extra Pack Data")]
    public string packName;
    public float timeExpiredMin;
    [Tooltip("Normal Variable")]
    private double nowTimeExpired;
    /// <summary>
    /// CheckNowStatus leaves this unchanged for any other packName, so it keeps its last value.
    /// </summary>
    private string nowStatus = "Normal";

    private void Update ()
    {
        CheckTimeToExpired();
    }

    private void OnEnable ()
    {
        SetLabel();
    }

    private void SetLabel ()
    {
        CheckNowStatus();

        if (nowStatus == "SoldOut")
        {
            Normal.SetActive(false);
            Expired.SetActive(false);
            SoldOut.SetActive(true);
            countTime_text.text = "00:00:00";
            buttonShow_text.text = "SOLD OUT";
        }
        else if (nowStatus == "Expired")
        {
            Normal.SetActive(false);
            Expired.SetActive(true);
            SoldOut.SetActive(false);
            countTime_text.text = "00:00:00";
            buttonShow_text.text = "EXPIRED";
        }
        else if (nowStatus == "Normal")
        {
            Normal.SetActive(true);
            Expired.SetActive(false);
            SoldOut.SetActive(false);
            TimeSpan t = TimeSpan.FromSeconds(nowTimeExpired);
            // Hours include whole days, so 2 days and 3 hours left show as 51:00:00.
            countTime_text.text = string.Format("{0:D2}:{1:D2}:{2:D2}", (t.Hours + (t.Days * 24)) , t.Minutes , t.Seconds );
        }
    }

    public void SetSoldOutUI ()
    {
        // Setting the status as well as the UI stops Update from counting down afterwards.
        nowStatus = "SoldOut";
        Normal.SetActive(false);
        Expired.SetActive(false);
        SoldOut.SetActive(true);
        countTime_text.text = "00:00:00";
        buttonShow_text.text = "SOLD OUT";
    }

    private void CheckTimeToExpired ()
    {
        if (nowStatus == "Normal")
        {
            nowTimeExpired -= Time.deltaTime;
            if (nowTimeExpired <= 0)
            {
                // SetLabel's own CheckNowStatus then reads the flag written below and settles on
                // Expired unless the pack was bought.
                nowStatus = "Expired";

                if (packName == "ExtraPack_1")
                {
                    PlayerPrefs.SetInt("expiredExtra_1", 1);
                }
                else if (packName == "ExtraPack_2")
                {
                    PlayerPrefs.SetInt("expiredExtra_2", 1);
                }

                SetLabel();
            }
            else
            {
                TimeSpan t = TimeSpan.FromSeconds(nowTimeExpired);
                countTime_text.text = string.Format("{0:D2}:{1:D2}:{2:D2}", (t.Hours + (t.Days * 24)), t.Minutes, t.Seconds);
            }
        }
    }

    private void CheckNowStatus ()
    {
        if (packName == "ExtraPack_1")
        {
            if (PlayerPrefs.GetInt("buyExtra_1") == 1)
            {
                nowStatus = "SoldOut";
            }
            else if (PlayerPrefs.GetInt("expiredExtra_1") == 1)
            {
                nowStatus = "Expired";
            }
            else
            {
                // Example: timeExpiredMin 1440 with 3600 seconds elapsed leaves 86400 − 3600 =
                // 82800 seconds, shown as 23:00:00.
                nowTimeExpired = timeExpiredMin * 60 - (DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("firstTimePlay"))).TotalSeconds;

                if (nowTimeExpired <= 0)
                {
                    // Persisting the flag sends later enables straight to Expired without
                    // recomputing the time.
                    nowStatus = "Expired";
                    PlayerPrefs.SetInt("expiredExtra_1", 1);
                }
                else
                {
                    nowStatus = "Normal";
                }
            }
        }
        
        if (packName == "ExtraPack_2")
        {
            if (PlayerPrefs.GetInt("buyExtra_2") == 1)
            {
                nowStatus = "SoldOut";
            }
            else if (PlayerPrefs.GetInt("expiredExtra_2") == 1)
            {
                nowStatus = "Expired";
            }
            else
            {
                nowTimeExpired = timeExpiredMin * 60 - (DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("firstTimePlay"))).TotalSeconds;

                if (nowTimeExpired <= 0)
                {
                    nowStatus = "Expired";
                    PlayerPrefs.SetInt("expiredExtra_2", 1);
                }
                else
                {
                    nowStatus = "Normal";
                }
            }
        }

    }
}
