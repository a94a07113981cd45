/*
 * Shows a time-limited free item offer with a live countdown. The remaining time is measured from
 * the stored firstTimePlay moment. CheckNowStatus computes it once, and Update then lowers it by
 * each frame's delta until it reaches zero. Reaching zero, or having Character_2 unlocked, marks
 * the offer expired and writes the expiredFreeItems flag to PlayerPrefs so it stays expired on
 * later runs.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class DinoHome_FreeItem_Label : MonoBehaviour {

    [Header("UI Object")]
    public GameObject freeItem;
    public Text countTime_text;
    [Header("Extra Pack Data")]
    public float timeExpiredMin;
    [Header("Sound")]
    public AudioClip close_sound;
    [Tooltip("Normal Variable")]
    private double nowTimeExpired;
    /// <summary>
    /// Starts as Expired, so Update counts nothing until the delayed CheckNowStatus call from Start
    /// has run.
    /// </summary>
    private string nowStatus = "Expired";
    private bool isOpenFirst;

    void Start ()
    {
        Invoke("CheckNowStatus", 0.3f);
    }

    void Update ()
    {
        CheckTimeToExpired();
    }

    public void OpenFreeItem ()
    {
        freeItem.SetActive(true);
        SetLabel();
        isOpenFirst = true;
    }

    public void CloseButton ()
    {
        AudioSource.PlayClipAtPoint(close_sound, transform.position);
        freeItem.SetActive(false);
        isOpenFirst = false;
    }

    /// <summary>
    /// While the panel is still open from an earlier open, it is hidden again at the end of this
    /// call; closing it lets the next open show it.
    /// </summary>
    private void SetLabel ()
    {
        CheckNowStatus();

        if (nowStatus == "Expired")
        {
            freeItem.SetActive(false);
        }
        else if (nowStatus == "Normal")
        {
            TimeSpan t = TimeSpan.FromSeconds(nowTimeExpired);
            // Days are folded into hours, so 90061 seconds shows as 25:01:01.
            countTime_text.text = string.Format("{0:D2}:{1:D2}:{2:D2}", (t.Hours + (t.Days * 24)), t.Minutes, t.Seconds);
        }

        if (isOpenFirst)
        {
            freeItem.SetActive(false);
        }
        
    }

    private void CheckTimeToExpired ()
    {
        if (nowStatus == "Normal")
        {
            nowTimeExpired -= Time.deltaTime;
            if (nowTimeExpired <= 0)
            {
                nowStatus = "Expired";
                PlayerPrefs.SetInt("expiredFreeItems", 1);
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
        // The unlock and flag checks come first, so an offer already marked expired never
        // recomputes its time.
        if (StaticStatus_Player.Character_2.isUnlock || PlayerPrefs.GetInt("expiredFreeItems") == 1)
        {
            nowStatus = "Expired";
        }
        else
        {
            // Example: with timeExpiredMin at 60 and 1000 seconds since firstTimePlay, 3600 − 1000
            // leaves 2600 seconds, shown as 00:43:20.
            nowTimeExpired = timeExpiredMin*60 - (DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("firstTimePlay"))).TotalSeconds;

            if (nowTimeExpired <= 0)
            {
                nowStatus = "Expired";
                PlayerPrefs.SetInt("expiredFreeItems", 1);
            }
            else
            {
                nowStatus = "Normal";
            }
        }
    }

}
