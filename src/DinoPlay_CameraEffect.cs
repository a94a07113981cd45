/*
 * Drives two camera motions from FixedUpdate. One is a decaying shake applied to the parent's
 * local position around the position recorded in Start. The other is an optional circular drift of
 * this camera's own local position. It registers itself in StaticDinoPlay_CameraEffect, whose
 * static calls start shakes and toggle the drift.
 */
using UnityEngine;
public class DinoPlay_CameraEffect : MonoBehaviour {

	private Vector3 positionTemp;
	private Vector3 forcePower;
	private float speedShake;

    private bool isCameraCircle;
	
	void Start () {
		StaticDinoPlay_CameraEffect.CameraEffect = this;		
		positionTemp = transform.parent.localPosition;
	}

	
	public void Shake(Vector3 power, float newSpeed) {
	    forcePower = -power;
		speedShake = newSpeed;
	}

    void ShakeEffect() {

		if (Vector3.Distance(forcePower,Vector3.zero) > 0.01f) {
			// Each fixed step keeps 1 - fixedDeltaTime*speedShake of the force; at a 0.02 s step
			// and speed 2 that is 96%. Once the force's length drops to 0.01 or below, the parent
			// stops being moved and keeps its last offset.
			forcePower = Vector3.Lerp(forcePower, Vector3.zero, Time.fixedDeltaTime * speedShake);
			//Shake
            transform.parent.localPosition = positionTemp + new Vector3(Mathf.Cos (Time.fixedTime*80)*forcePower.x, Mathf.Cos (Time.fixedTime*80)*forcePower.y, Mathf.Cos (Time.fixedTime*80)*forcePower.z);
		}
	}

    public void StartMoveCameraCircle () {
        isCameraCircle = true;
    }

    public void StoptMoveCameraCircle () {
        isCameraCircle = false;
    }

	public void DisableCameraComponent () {
		gameObject.GetComponent<Camera>().enabled = false;
	}
	
	public void EnableCameraComponent () {
		gameObject.GetComponent<Camera>().enabled = true;
	}
	
	void MoveCameraCircle () {
		if (isCameraCircle) {
			// The drift circles with radius 0.4 in x and y, one turn every 2π seconds, and keeps
			// the current z.
			transform.localPosition = new Vector3(Mathf.Sin(Time.fixedTime) * 0.4f, Mathf.Cos(Time.fixedTime) * 0.4f, transform.localPosition.z);
		}
	}

	void FixedUpdate () {
		ShakeEffect();
        MoveCameraCircle();
	}

}
