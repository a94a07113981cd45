using UnityEngine;
using System.Collections;

public class DinoHome_ExpButtonController_Effect : MonoBehaviour {

    [Header("UI Object")]
    public GameObject expButton;
    public GameObject Exp_fill;
    [Header("Effect")]
    public GameObject upgrade_effect;
    public GameObject ultimate_effect;
    [Header("Sound")]
    public AudioClip upgrade_sound;
    public AudioClip ultimate_sound;

    public void UpgradeEffect ()
    {
        // Off and on again, so the effect plays anew while it still shows from the last upgrade.
        upgrade_effect.SetActive(false);
        upgrade_effect.SetActive(true);
        AudioSource.PlayClipAtPoint(upgrade_sound, transform.position);
    }

    public void UltimateEffect ()
    {
        ultimate_effect.SetActive(false);
        ultimate_effect.SetActive(true);
        AudioSource.PlayClipAtPoint(ultimate_sound, transform.position);
    }

    public void StartFillEffect (float percent)
    {
        StartCoroutine("FillEffect", percent);
    }

    /// <summary>
    /// Fills the bar from percent to full within a second, then re-enables the exp button so its
    /// label reads the new level.
    /// </summary>
    IEnumerator FillEffect (float percent)
    {
        while (percent < 100)
        {
            percent += 100 * Time.deltaTime;
            Exp_fill.transform.localScale = new Vector3(Mathf.Clamp01(percent / 100), 1, 1);
            yield return null;
        }
        expButton.SetActive(false);
        expButton.SetActive(true);
    }
}
