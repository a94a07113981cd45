/*
 * Runs the end-of-stage sequences. On game over or stage clear it turns off the main camera and
 * gameplay UI, swaps the background music for a one-shot clip at full volume, shows the matching
 * effect object and saves the game. Seven seconds later it fades out and loads the home scene,
 * counting a death only on the fail path. It registers itself in
 * StaticDinoPlay_SpecialEffectController, which forwards calls to it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
public class DinoPlay_SpecialEffectController : MonoBehaviour {
	
	[Header("GameObject")]
	public Camera camera_Main;
	public GameObject camera_UI;
	public GameObject canvas_UI;
    public GameObject miniMap_UI;
	public AudioSource BGSound;

	[Header("Effect")]
	public GameObject specialEffect_GameOver;
	public GameObject specialEffect_StageClear;

	[Header("Sound")]
	public AudioClip gameOverSound;
	public AudioClip stageClearSound;

	[Tooltip("Normal Variable")]
	private float showAdsTime = 60;
	
	void Start () {
		StaticDinoPlay_SpecialEffectController.specialEffectController = this;
	}
	
	// Update is called once per frame
	void Update () {
        CheckShowAdsTime();
	}

    void CheckShowAdsTime() {
        if (showAdsTime > 0)
        {
            showAdsTime -= Time.deltaTime;
        }
    }
	

    public void DisableUI() {
		camera_UI.SetActive(false);
		canvas_UI.SetActive(false);
        miniMap_UI.SetActive(false);
	}

	void DisableCameraAndUI() {
        camera_Main.enabled = false;
		camera_UI.SetActive(false);
		canvas_UI.SetActive(false);
        miniMap_UI.SetActive(false);
	}
	
	public void PlaySpecialEffect_GameOver() {
		DisableCameraAndUI();
		
		BGSound.clip = gameOverSound;
		BGSound.volume = 1;
		BGSound.loop = false;
		BGSound.Play();
		specialEffect_GameOver.SetActive(true);
        Utility_SaveLoadGame.SaveData();
        // Invoke finds the method by name, so this string must match DelayLoadSceneFail.
        Invoke("DelayLoadSceneFail",7);
	}
	
	public void PlaySpecialEffect_StageClear() {
		DisableCameraAndUI();
		
		BGSound.clip = stageClearSound;
		BGSound.volume = 1;
		BGSound.loop = false;
		BGSound.Play();
		specialEffect_StageClear.SetActive(true);
        Utility_SaveLoadGame.SaveData();
        Invoke("DelayLoadSceneStageClear",7);
	}

    void DelayLoadSceneFail() {
        StaticStatus_Game.dieCount++;
        StartCoroutine("LoadScene","DinoSimulator_Home");
    }

    void DelayLoadSceneStageClear() {
        StartCoroutine("LoadScene","DinoSimulator_Home");
    }

    IEnumerator LoadScene(string sceneName) {
        // The 0.8 second wait gives the fade started on the Fading component time to run before
        // the scene is replaced.
        gameObject.GetComponent<Fading> ().BeginFade (1);
        yield return new WaitForSeconds (0.8f);
        Application.LoadLevel (sceneName);
    }

}
