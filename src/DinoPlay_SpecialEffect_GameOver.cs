/*
 * Sets up the game-over scene in Start. It replaces child 3 with the prefab for the current
 * player's character and starts its fail animation. The camera drift begins after 0.2 seconds, and
 * the camera moves to allCameraPos[0] after a delay chosen per character.
 */
using UnityEngine;
public class DinoPlay_SpecialEffect_GameOver : MonoBehaviour {
    [Header("Character Prefab")]
    public GameObject[] allCharacter;

    [Header("Camera Pos")]
    public Transform[] allCameraPos;

	[Tooltip("Normal Variable")]
    Animator myAnimator;
	
    void Start () {
        // ChangeModelByCharacterIndex must run first because it assigns the animator that
        // StartDieAnimation uses.
        ChangeModelByCharacterIndex();
        StartDieAnimation();
        Invoke("SetCameraNewPos",WaitTimeCameraNewPos());
        Invoke("WaitTimeCameraCircle",0.2f);
    }

    void ChangeModelByCharacterIndex () {
        Destroy(gameObject.transform.GetChild(3).gameObject);
        GameObject tempCharacter;
        tempCharacter = Instantiate(allCharacter[StaticStatus_Player.NowPlayer.nowCharacterIndex],transform.position,transform.rotation);
        tempCharacter.transform.SetParent(gameObject.transform);
        myAnimator = tempCharacter.transform.GetChild(0).GetComponent<Animator>();
    }

	void WaitTimeCameraCircle () {
        StaticDinoPlay_SpecialEffect_Camera.StartMoveCameraCircle();
	}

    float WaitTimeCameraNewPos () {
        float tempTime = 0;
	    // Character 0 waits 3.5 seconds and character 1 waits 3.2; any other index returns 0, so
	    // the move is invoked with no delay.
	    if (StaticStatus_Player.NowPlayer.nowCharacterIndex == 0) {
            tempTime = 3.5f;
        }
        else if (StaticStatus_Player.NowPlayer.nowCharacterIndex == 1) {
            tempTime = 3.2f;
        }
        return tempTime;
	}

	void StartDieAnimation() {
		myAnimator.SetBool("StageFail",true);
	}

    void SetCameraNewPos() {
        StaticDinoPlay_SpecialEffect_Camera.SetCameraNewPos(allCameraPos[0].transform);
    }

}
