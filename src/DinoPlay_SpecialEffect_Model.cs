/*
 * Triggers the special-effect camera's falling shake when FallEffect is called.
 */
using UnityEngine;

public class DinoPlay_SpecialEffect_Model : MonoBehaviour {


	public void FallEffect() {
        StaticDinoPlay_SpecialEffect_Camera.FallingShake();
    }
}
