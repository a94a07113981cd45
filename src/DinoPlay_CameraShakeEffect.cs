/*
 * Wraps the CameraShake component on the same object with fixed presets for footsteps and skills.
 * The presets differ only in the fifth argument, and some also in the seventh (0.1 instead of
 * 0.3). m_Shake is looked up in Start, so presets called before then have no component to use.
 */
using UnityEngine;
using Thinksquirrel.CShake;
using System.Collections;
using System.Collections.Generic;
public class DinoPlay_CameraShakeEffect : MonoBehaviour {

	private CameraShake m_Shake;

	// Use this for initialization
	void Start () {
	  m_Shake = GetComponent<CameraShake>();
	}

    public void ShakeFootStep () {
		Vector3 shakeVelocity = new Vector3(2, 2, 2);
        Vector3 shakeVelocity_maxOffset = Vector3.zero;
		 m_Shake.Shake(m_Shake.shakeType, 1, shakeVelocity, shakeVelocity_maxOffset, 8/1000.0f, 50, 0.3f, 1f, true, null);
    }
	
    public void ShakeSkill_1 () {
		Vector3 shakeVelocity = new Vector3(2, 2, 2);
        Vector3 shakeVelocity_maxOffset = Vector3.zero;
		 m_Shake.Shake(m_Shake.shakeType, 1, shakeVelocity, shakeVelocity_maxOffset, 25/1000.0f, 50, 0.3f, 1f, true, null);
    }
    
	public void ShakeSkill_2 () {
    	// Starts DurationStorm by name, so this string must keep matching the coroutine's name.
    	StartCoroutine("DurationStorm");
    }
	
    public void ShakeSkill_3_Hit () {
		Vector3 shakeVelocity = new Vector3(2, 2, 2);
        Vector3 shakeVelocity_maxOffset = Vector3.zero;
		 m_Shake.Shake(m_Shake.shakeType, 1, shakeVelocity, shakeVelocity_maxOffset, 1.5f/1000.0f, 50, 0.1f, 1f, true, null);
    }
	
    public void ShakeSkill_3_Critical () {
		Vector3 shakeVelocity = new Vector3(2, 2, 2);
        Vector3 shakeVelocity_maxOffset = Vector3.zero;
		 m_Shake.Shake(m_Shake.shakeType, 1, shakeVelocity, shakeVelocity_maxOffset, 2.2f/1000.0f, 50, 0.1f, 1f, true, null);
    }
	
    void StormShake () {
		Vector3 shakeVelocity = new Vector3(2, 2, 2);
        Vector3 shakeVelocity_maxOffset = Vector3.zero;
		 m_Shake.Shake(m_Shake.shakeType, 1, shakeVelocity, shakeVelocity_maxOffset, 4/1000.0f, 50, 0.1f, 1f, true, null);
    }
	
	IEnumerator DurationStorm () {
		// Repeats the storm preset 25 times, 0.2 seconds apart, for roughly 5 seconds of shaking.
		for (int i = 0; i < 25; i++)
		{
			StormShake();
			yield return new WaitForSeconds(0.2f);
		}
	}
}
