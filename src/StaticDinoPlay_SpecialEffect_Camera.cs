/*
 * Gives static access to the special-effect camera registered in its Start, plus its shake
 * presets. Footstep and falling shakes push only the y axis (0.13 at speed 5, 0.6 at speed 3),
 * while the fireworks shake moves all axes by 0.15 at speed 5.
 */
using UnityEngine;

public static class StaticDinoPlay_SpecialEffect_Camera {

    public static DinoPlay_SpecialEffect_Camera CameraEffect;
	
    public static void StartMoveCameraCircle () {
        CameraEffect.StartMoveCameraCircle();
    }

    public static void StoptMoveCameraCircle () {
        CameraEffect.StoptMoveCameraCircle();
    }
    
	public static void FootStepShake() {
		CameraEffect.Shake(new Vector3(0,0.13f,0),5);
	}
	
	public static void FallingShake() {
		CameraEffect.Shake(new Vector3(0,0.6f,0),3);
	}

	public static void FirwWorkShake() {
		CameraEffect.Shake(new Vector3(0.15f,0.15f,0.15f),5);
	}
	
	public static void SetCameraNewPos (Transform temp) {
		CameraEffect.SetCameraNewPos(temp);
	}
}
