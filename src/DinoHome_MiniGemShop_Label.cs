/*
 * Mirrors the gem count in a text label by polling StaticStatus_Game.nowGem every frame. Enabling
 * syncs the label silently. Any later change, up or down, updates the text and spawns the mini gem
 * effect.
 */
using UnityEngine;
using TextFx;

public class DinoHome_MiniGemShop_Label : MonoBehaviour {

    public DinoHome_GoldGemBuyEffectController goldGemBuyEffectController;
    public TextFxUGUI showMiniGem_text;
    private double showGem;

    private void Update ()
    {
        CheckGemChange();
    }

    private void OnEnable ()
    {
        showGem = StaticStatus_Game.nowGem;
        showMiniGem_text.text = showGem + string.Empty;
    }

    private void CheckGemChange ()
    {
        //ChangeGem
        if (showGem != StaticStatus_Game.nowGem)
        {
            showGem = StaticStatus_Game.nowGem;
            showMiniGem_text.text = showGem + string.Empty;
            goldGemBuyEffectController.SpawnMiniGemEffect();
        } //End - ChangeGem
    }	
}
