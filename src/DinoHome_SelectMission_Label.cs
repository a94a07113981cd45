/*
 * Sets one mission-select entry to locked, open or cleared each time it is enabled. A mission
 * numbered at or below NowMission.nowUnlockMission is unlocked. An unlocked mission shows as
 * cleared if its matching Mission_N static is cleared, and as open otherwise. Locked entries
 * blacken the icon and swap the select button for the lock button.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoHome_SelectMission_Label : MonoBehaviour {

    [Header("UI Object")]
    public Image icon_pic;
    public GameObject clear_text, lock_text;
    public GameObject select_button, lock_button;
    [Header("Public Parameter")]
    public int thisMission;

    private void OnEnable ()
    {
        SetLabel();
    }

    private void SetLabel ()
    {
        // Example: with nowUnlockMission at 3, missions 1–3 are unlocked and mission 4 is locked.
        if (thisMission <= StaticStatus_Mission.NowMission.nowUnlockMission)
        {
            //Already Unlock
            if (thisMission == 1 && StaticStatus_Mission.Mission_1.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 2 && StaticStatus_Mission.Mission_2.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 3 && StaticStatus_Mission.Mission_3.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 4 && StaticStatus_Mission.Mission_4.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 5 && StaticStatus_Mission.Mission_5.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 6 && StaticStatus_Mission.Mission_6.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 7 && StaticStatus_Mission.Mission_7.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 8 && StaticStatus_Mission.Mission_8.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 9 && StaticStatus_Mission.Mission_9.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 10 && StaticStatus_Mission.Mission_10.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 11 && StaticStatus_Mission.Mission_11.isCleared)
            {
                SetClearedLabel();
            }
            else if (thisMission == 12 && StaticStatus_Mission.Mission_12.isCleared)
            {
                SetClearedLabel();
            }
            else 
            {
                SetActiveLabel();
            }
        } //End - Already Unlock
        else
        {
            //Still Lock
            SetLockLabel(); //Still Lock
        }

    }

    private void SetActiveLabel ()
    {
        // Vector4.one converts to opaque white, so the sprite keeps its own colours.
        icon_pic.color = Vector4.one;
        clear_text.SetActive(false);
        lock_text.SetActive(false);
        select_button.SetActive(true);
        lock_button.SetActive(false);
    }

    private void SetClearedLabel ()
    {
        // Matches the open look except that the clear text is shown; a cleared mission can still
        // be selected.
        icon_pic.color = Vector4.one;
        clear_text.SetActive(true);
        lock_text.SetActive(false);
        select_button.SetActive(true);
        lock_button.SetActive(false);
    }

    private void SetLockLabel ()
    {
        // Opaque black tints the whole sprite black, leaving only its silhouette.
        icon_pic.color = new Vector4(0, 0, 0, 1);
        clear_text.SetActive(false);
        lock_text.SetActive(true);
        select_button.SetActive(false);
        lock_button.SetActive(true);
    }

}
