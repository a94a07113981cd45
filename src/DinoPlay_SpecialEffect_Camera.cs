/*
 * Gives the special-effect camera the same shake and circular drift as the gameplay camera effect,
 * and registers it in StaticDinoPlay_SpecialEffect_Camera. Shake moves the parent, the drift moves
 * this object and SetCameraNewPos moves the grandparent. Because the three motions act on separate
 * transforms, they stack without overwriting each other.
 */
using UnityEngine;
public class DinoPlay_SpecialEffect_Camera : MonoBehaviour {

	private Vector3 positionTemp;
	private Vector3 forcePower;
	private float speedShake;

    private bool isCameraCircle;
	
	void Start () {
		StaticDinoPlay_SpecialEffect_Camera.CameraEffect = this;		
		positionTemp = transform.parent.localPosition;
	}

	
	public void Shake(Vector3 power, float newSpeed) {
	    forcePower = -power;
		speedShake = newSpeed;
	}

    void ShakeEffect() {

		if (Vector3.Distance(forcePower,Vector3.zero) > 0.01f) {
			forcePower = Vector3.Lerp(forcePower, Vector3.zero, Time.fixedDeltaTime * speedShake);
			//Shake
            transform.parent.localPosition = positionTemp + new Vector3(Mathf.Cos (Time.fixedTime*80)*forcePower.x, Mathf.Cos (Time.fixedTime*80)*forcePower.y, Mathf.Cos (Time.fixedTime*80)*forcePower.z);
		}
	}


    public void SetCameraNewPos (Transform temp) {
        transform.parent.parent.position = temp.transform.position;
        transform.parent.parent.rotation = temp.transform.rotation;
    }


    public void StartMoveCameraCircle () {
        isCameraCircle = true;
    }

    public void StoptMoveCameraCircle () {
        isCameraCircle = false;
    }

    void MoveCameraCircle () {
        if (isCameraCircle) {
            // The drift traces an ellipse 0.2 wide and 0.3 tall, one turn every 2π seconds, and
            // keeps the current z.
            transform.localPosition = new Vector3(Mathf.Sin(Time.fixedTime) * 0.2f, Mathf.Cos(Time.fixedTime) * 0.3f, transform.localPosition.z);
        }
    }

	void FixedUpdate () {
		ShakeEffect();
        MoveCameraCircle();
	}

}
