/*
 * Refreshes the level and experience panel from player and game statics each time it is enabled,
 * and handles the upgrade button. SetLabel caches the level, max level, gem cost and experience
 * percent in fields. Upgrade_Button then decides using those cached values, so it reflects the
 * state read at the last enable, compared against the live gem count. At max level the bar is
 * full, the button hidden and the medal shown. Below max, the button sprites depend on whether the
 * gems cover the cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoHome_ExpButtonController_Label : MonoBehaviour {

    [Header("UI Object")]
    public GameObject Exp_fill;
    public Text ShowLv_text;
    public Text ShowExp_text;
    public GameObject Upgrade_button;
    public GameObject Medel;
    [Header("Pic Change")]
    public Sprite Foreground_upgrade;
    public Sprite Foreground_notUpgrade;
    public Sprite FrameButton_upgrade;
    public Sprite FrameButton_notupgrade;
    [Header("GameCalculator")]
    public DinoHome_GameController gameController;
    public DinoHome_ExpButtonController_Effect expButtonEffect;
    [Tooltip("Normal Variable")]
    private int nowLevel, maxLevel, gemRequired;
    private float percentExp;

    private void OnEnable ()
    {
        SetLabel();
    }

    private void SetLabel ()
    {
        nowLevel = StaticStatus_Player.NowPlayer.nowLevel;
        maxLevel = StaticStatus_Player.NowPlayer.maxLevel;
        gemRequired = Utility_Player.CalculateGemRequired();
        percentExp = Utility_Player.CalculateExpPercent();

        // Uses >= so a level above the max also counts as maxed.
        if (nowLevel >= maxLevel)
        {
            SetFillExpBar(100f);
            ShowLv_text.text = "LV. " + nowLevel;
            ShowExp_text.text = "EXP : MAX";
            Upgrade_button.SetActive(false);
            Medel.SetActive(true);
        }
        else
        {
            SetFillExpBar(percentExp);
            ShowLv_text.text = "LV. " + nowLevel;
            ShowExp_text.text = "EXP : " + percentExp.ToString("0.00") + "%";
            Upgrade_button.SetActive(true);

            if (StaticStatus_Game.nowGem >= gemRequired)
            {
                // Expects Upgrade_button's first child to carry the foreground Image, and that
                // child's own first child to carry the cost Text set below.
                Upgrade_button.transform.GetChild(0).GetComponent<Image>().sprite = Foreground_upgrade;
                Upgrade_button.GetComponent<Image>().sprite = FrameButton_upgrade;
            }
            else 
            {
                Upgrade_button.transform.GetChild(0).GetComponent<Image>().sprite = Foreground_notUpgrade;
                Upgrade_button.GetComponent<Image>().sprite = FrameButton_notupgrade;
            }

            Upgrade_button.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = gemRequired + string.Empty;
            Medel.SetActive(false);
        }
        
    }

    /// <summary>
    /// percent is on a 0–100 scale: 45 gives an x scale of 0.45 and 100 gives a full bar. Only x is
    /// scaled, so the fill's pivot decides which end it grows from.
    /// </summary>
    private void SetFillExpBar (float percent)
    {
        Exp_fill.transform.localScale = new Vector3(percent/100, 1, 1);
    }

    public void Upgrade_Button ()
    {
        if (nowLevel >= maxLevel)
        {
            return;
        }
        else
        {
            bool isCanUpgrade = StaticStatus_Game.nowGem >= gemRequired;

            //UltimateLevel
            if (nowLevel == maxLevel-1 && isCanUpgrade)
            {
                gameController.ExpButton_Ultimate();
                expButtonEffect.UltimateEffect();
                // The fill effect starts from the percent cached before the upgrade.
                expButtonEffect.StartFillEffect(percentExp);
            } 
            //LevelUpgrade
            else if (isCanUpgrade) 
            {
                gameController.ExpButton_Upgrade();
                expButtonEffect.UpgradeEffect();
                expButtonEffect.StartFillEffect(percentExp);
            }

        } //End - if (nowLevel >= maxLevel)

    }



}
