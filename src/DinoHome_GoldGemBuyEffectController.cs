/*
 * Plays the mini gem sound and spawns a copy of the gem effect template at spawnPos, destroying
 * that copy after one second.
 */
using UnityEngine;

public class DinoHome_GoldGemBuyEffectController : MonoBehaviour {

    [Header("Effect")]
    public GameObject miniGemEffect;
    public GameObject spawnPos;
    [Header("Sound")]
    public AudioClip miniGem_sound;

    public void SpawnMiniGemEffect ()
    {
        AudioSource.PlayClipAtPoint(miniGem_sound, transform.position);
        Destroy(Instantiate(miniGemEffect, spawnPos.transform.position, spawnPos.transform.rotation), 1);
    }
}
