/*
 * Holds the blood effect registered in its Start; ShowBloodEffect forwards a hit only when one
 * exists.
 */
using UnityEngine;

public static class StaticDinoPlay_CameraBloodEffect {
	
	public static DinoPlay_CameraBloodEffect cameraBloodEffect;
	
	public static void ShowBloodEffect() {
		if (cameraBloodEffect != null) {
			cameraBloodEffect.Damage();
		}
	}
	
}
