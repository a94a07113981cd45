/*
 * Spawns an enemy's hit, skill, death and reward visuals and plays their sounds, each method
 * called on its own when the matching event happens. It works like the boss version, except that
 * the skill explosion clips play at volume 0.5. Prefabs spawn at the effectPos or effectSkillPos
 * markers and are destroyed after 1 or 2 seconds. The damage number is a timed clone of a UI
 * template.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoPlay_EnemyController_Effect : MonoBehaviour {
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
		AudioSource.PlayClipAtPoint(explosionBase_sound,transform.position,0.5f);
		AudioSource.PlayClipAtPoint(explosion_sound,transform.position,0.5f);
		Destroy(Instantiate(skill_effect,effectSkillPos.transform.position + new Vector3(0,0.7f,0),effectSkillPos.transform.rotation),1);
		Destroy(Instantiate(skill_effect_2,effectSkillPos.transform.position + new Vector3(0,0.7f,0),effectSkillPos.transform.rotation),2);
	}

    public void ShowRewardEffect(string type, string num, string exp) {
		// Only a "Gem" type swaps the icon; any other type keeps the sprite already on the panel.
		if (type == "Gem") {
			rewardEffect.GetComponent<Image>().sprite = gem_pic;
		}
		rewardEffect.transform.GetChild(0).GetComponent<Text>().text = "+" + num;
		rewardEffect.transform.GetChild(1).GetComponent<Text>().text = "+EXP " + exp;
        rewardEffect.SetActive(true);
		AudioSource.PlayClipAtPoint(reward_sound,transform.position);
	}
	
	public void ShowDamageTextEffect(string dmg) {
		// Clones the template, reparents the clone beside it and copies its local pose so the
		// number lands on the template's spot; the clone is destroyed after 2 seconds.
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
		// Random.Range with int bounds excludes the upper bound, so any clip can be chosen, and
		// die_sound must hold at least one clip.
		AudioSource.PlayClipAtPoint(die_sound[Random.Range(0,die_sound.Length)],transform.position);
		Destroy(Instantiate(die_effect,effectPos.transform.position,effectPos.transform.rotation),2);
	}
}
