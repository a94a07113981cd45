/*
 * Gives static access to the DinoPlay_CameraEffect registered in its Start. The shake presets pass
 * a power that is negated and decayed there, with the second argument as the decay speed. Calls
 * use CameraEffect without a check, so that Start must have run first.
 */
using UnityEngine;

public static class StaticDinoPlay_CameraEffect {

    public static DinoPlay_CameraEffect CameraEffect;
	
    public static void FootStepShake() {
        if (StaticStatus_Player.NowPlayer.isRunning)
        {
        }
    }

    public static void GrowlShake() {
	    CameraEffect.Shake(new Vector3(1f,1f,1f),2f);
    }
	
	public static void AttackShake() {
	}
	
	public static void AttackSkillShake() {
	}

	public static void KillEnemyShake() {
		CameraEffect.Shake(new Vector3(1.5f,1.5f,1.5f),3f);
	}

    public static void StartMoveCameraCircle () {
        CameraEffect.StartMoveCameraCircle();
    }

    public static void StoptMoveCameraCircle () {
        CameraEffect.StoptMoveCameraCircle();
    }

	public static void EnableCameraComponent () {
		CameraEffect.EnableCameraComponent();
	}
	
	public static void DisableCameraComponent () {
		CameraEffect.DisableCameraComponent();
	}
	
}
