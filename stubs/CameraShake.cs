// Stand-in for the CShake asset's CameraShake, written for this project's scripts: it moves its
// object's local position back and forth, one swing a frame, each shake smaller by the decay, then
// puts it back and calls the callback. Speed, rotation, UI and time scale are not rebuilt.
using System;
using UnityEngine;

namespace Thinksquirrel.CShake;

public class CameraShake : MonoBehaviour {

    public enum ShakeType { LocalPosition }

    public ShakeType shakeType;
    private int swingsLeft;
    private Vector3 restPosition, offset;
    private float decay;
    private Action callback;

    public void Shake (ShakeType type, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float uiShakeModifier, bool multiplyByTimeScale, Action callback) {
        if (swingsLeft == 0) {
            restPosition = transform.localPosition;
        }
        swingsLeft = numberOfShakes * 2 + 1;
        offset = shakeAmount * distance;
        this.decay = decay;
        this.callback = callback;
    }

    void Update () {
        if (swingsLeft == 0) {
            return;
        }
        swingsLeft--;
        if (swingsLeft > 0) {
            transform.localPosition = restPosition + offset * (swingsLeft % 2 == 0 ? 1 : -1);
            if (swingsLeft % 2 == 1) {
                offset = offset * (1 - decay);
            }
        } else {
            transform.localPosition = restPosition;
            callback?.Invoke();
        }
    }
}
