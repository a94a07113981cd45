/*
 * Spawns the boss's hit, skill, death and reward visuals and plays their sounds. Other code calls
 * each method on its own when the matching event happens. Particle prefabs appear at the effectPos
 * or effectSkillPos markers and are destroyed after a fixed lifetime. Sounds play as one-shot
 * clips at this object's position, and the damage number and the reward panel are UI objects that
 * get their text set here.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoPlay_BossController_Effect : MonoBehaviour {
	[Header("Effect Pos")]
	public GameObject effectPos;
	public GameObject effectSkillPos;

	[Header("Pic Change")]
	public Sprite gem_pic;

	[Header("Effect")]
	public GameObject normal_effect;
	public GameObject skill_effect;
	public GameObject skill_effect_2;
	public GameObject die_effect;
	public GameObject damage_text;
	public GameObject rewardEffect;
	[Header("Sound")]
	public AudioClip explosionBase_sound;
	public AudioClip explosion_sound;
	public AudioClip dieBlood_sound;
	public AudioClip reward_sound;
	public AudioClip[] die_sound;
	
	public void NormalDamageEffect() {
		Destroy(Instantiate(normal_effect,effectPos.transform.position,effectPos.transform.rotation),1);
	}

	public void SkillDamageEffect() {
		AudioSource.PlayClipAtPoint(explosionBase_sound,transform.position);
		AudioSource.PlayClipAtPoint(explosion_sound,transform.position);
		// The skill effects are raised 0.7 units above the marker; the first is removed after 1
		// second and the second after 2.
		Destroy(Instantiate(skill_effect,effectSkillPos.transform.position + new Vector3(0,0.7f,0),effectSkillPos.transform.rotation),1);
		Destroy(Instantiate(skill_effect_2,effectSkillPos.transform.position + new Vector3(0,0.7f,0),effectSkillPos.transform.rotation),2);
	}

    public void ShowRewardEffect(string type, string num, string exp) {
		// Only a "Gem" type swaps the icon; any other type leaves whatever sprite the panel
		// already shows.
		if (type == "Gem") {
			rewardEffect.GetComponent<Image>().sprite = gem_pic;
		}
		rewardEffect.transform.GetChild(0).GetComponent<Text>().text = "+" + num;
		rewardEffect.transform.GetChild(1).GetComponent<Text>().text = "+EXP " + exp;
        rewardEffect.SetActive(true);
		AudioSource.PlayClipAtPoint(reward_sound,transform.position);
	}
	
	public void ShowDamageTextEffect(string dmg) {
		// Clones the template, then moves the clone under the template's parent and copies its
		// local pose so the number appears exactly where the template sits; the clone lives for 2
		// seconds.
		GameObject temp = Instantiate(damage_text,damage_text.transform.position,damage_text.transform.rotation);
		temp.transform.SetParent(damage_text.transform.parent);
		temp.transform.localPosition = damage_text.transform.localPosition;
		temp.transform.localRotation = damage_text.transform.localRotation;
		temp.GetComponent<Text>().text = dmg;
		temp.SetActive(true);
		Destroy(temp,2);
	}
	
	public void DieEffect() {
		AudioSource.PlayClipAtPoint(dieBlood_sound,transform.position);
		// Random.Range with int bounds excludes the upper bound, so any clip in die_sound can be
		// picked, and the array needs at least one entry.
		AudioSource.PlayClipAtPoint(die_sound[Random.Range(0,die_sound.Length)],transform.position);
		Destroy(Instantiate(die_effect,effectPos.transform.position,effectPos.transform.rotation),2);
	}
}
