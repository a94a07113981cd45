/*
 * Forwards game-over, stage-clear and UI-hiding requests to the controller registered in its
 * Start, and does nothing when none is registered, so calls from scenes without one are ignored.
 */
using UnityEngine;
public static class StaticDinoPlay_SpecialEffectController {

	public static DinoPlay_SpecialEffectController specialEffectController;
	
	public static void PlaySpecialEffect_GameOver() {
		if (specialEffectController != null)
		{
			specialEffectController.PlaySpecialEffect_GameOver();
		}
	}
	
	public static void PlaySpecialEffect_StageClear() {
		if (specialEffectController != null)
		{
			specialEffectController.PlaySpecialEffect_StageClear();
		}
	}

    public static void DisableUI() {
        if (specialEffectController != null)
        {
            specialEffectController.DisableUI();
        }
    }
}
