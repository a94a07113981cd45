/*
 * Tracks a hidden health value that drives the blood overlay. Each Damage call adds blood and
 * removes 20 health, and health recovers by recoverSpeed per second. The overlay's floor is set to
 * maxBloodIndication times the missing fraction of health.
 */
using UnityEngine;
public class DinoPlay_CameraBloodEffect : MonoBehaviour {

	private float maxHP = 100;
	private float HP = 100;
	
	//พลัง
    [SerializeField]
    float damageBloodAmount = 3;
	//หยดความแรง
    [SerializeField]
    float maxBloodIndication = 0.5f;
	//ความเร็วฟื้นฟู
    [SerializeField]
    float recoverSpeed = 1;
	
	void Start () {
		StaticDinoPlay_CameraBloodEffect.cameraBloodEffect = this;
        HP = maxHP;
	}
	
	// Update is called once per frame
	void Update () {
		HP += recoverSpeed * Time.deltaTime;
		if (HP > maxHP) {
			HP = maxHP;
		}
        BleedBehavior.minBloodAmount = maxBloodIndication * (maxHP - HP) / maxHP;
	}

    public void Damage () {
		//หาความแรง = ความแรงหยด
        BleedBehavior.BloodAmount += Mathf.Clamp01(damageBloodAmount * 20 / HP);
		//สุขภาพติดลบไปเลยๆ 20 หน่วย
        HP -= 20;
        if (HP <= 0) {
            HP = 0;
        }
		BleedBehavior.minBloodAmount = maxBloodIndication * (maxHP - HP) / maxHP;
		
    }
}
