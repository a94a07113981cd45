/*
 * Each frame, copies the main camera's pitch and yaw onto this object while keeping its own roll,
 * and skips frames when no main camera exists.
 */
using UnityEngine;

public class FixRotateUIWorldSpace : MonoBehaviour {
    
    void Update () {
        if (Camera.main != null)
        {
            transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x, Camera.main.transform.eulerAngles.y, transform.eulerAngles.z);
        }
    }
}
