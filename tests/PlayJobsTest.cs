// The play scene, DinoSimulator_Play: each thing it does, driven through the example's own scene.
using UnityEngine;
using Xunit;

public class PlayJobsTest {

    private const string play = "DinoSimulator_Play";

    /// <summary>
    /// Fails with a NullReferenceException when no active object has this name, since
    /// GameObject.Find only returns active objects, so it is used only on objects the test expects
    /// to exist.
    /// </summary>
    private static Vector3 Position (string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void BossEffectsSpawnShowAndGo () {
        Game.Clear();
        // The normal effect lands at (0, 0, 10) and the second skill effect 1.7 higher on y;
        // comparing the formatted string checks only the rounded value that ToString shows.
        Game.Open(play, "wait 0.1", "call Boss NormalDamageEffect", "call Boss SkillDamageEffect");
        Assert.Equal("(0.00, 0.00, 10.00)", Position("BossNormalEffect(Clone)").ToString());
        Assert.Equal("(0.00, 1.70, 10.00)", Position("BossSkillEffect_2(Clone)").ToString());
        // Removing carriage returns lets the check that expects a trailing newline match the
        // output whatever line endings it uses.
        Assert.Contains("[audio] plays explosionBase_sound\n", Game.Output.Replace("\r", ""));
        // After 1.1 seconds the normal and first skill effects have gone, while the second skill
        // effect is still shown.
        Game.Do("wait 1.1");
        Assert.False(Game.Shown("BossNormalEffect(Clone)") || Game.Shown("BossSkillEffect(Clone)"));
        Assert.True(Game.Shown("BossSkillEffect_2(Clone)"));
        // The arguments Gem 5 30 come back as the gem sprite, the "+5" count and the "+EXP 30"
        // label.
        Game.Do("call Boss ShowRewardEffect Gem 5 30", "call Boss ShowDamageTextEffect 120", "call Boss DieEffect");
        Assert.Equal("gem_pic", Game.Sprite("BossRewardEffect"));
        Assert.Equal("+5", Game.Text("RewardNum_text"));
        Assert.Equal("+EXP 30", Game.Text("RewardExp_text"));
        Assert.Equal("120", Game.Text("BossDamageText(Clone)"));
        // The damage text is created under BossCanvas, not at the scene root.
        Assert.Equal("BossCanvas", GameObject.Find("BossDamageText(Clone)").transform.parent.name);
        Assert.Contains("[audio] plays reward_sound", Game.Output);
        Assert.Contains("[audio] plays dieBlood_sound", Game.Output);
        Assert.Contains("[audio] plays Boss_die_sound_", Game.Output);
        Assert.True(Game.Shown("BossDieEffect(Clone)"));
        // Two seconds later both the damage text and the die effect have gone.
        Game.Do("wait 2");
        Assert.False(Game.Shown("BossDamageText(Clone)") || Game.Shown("BossDieEffect(Clone)"));
    }

    [Fact]
    public void EnemySkillSoundsAtHalfVolume () {
        Game.Clear();
        // The enemy's skill effect plays the same explosion base sound as the boss, but at half
        // volume, together with a second explosion sound.
        Game.Open(play, "call Enemy SkillDamageEffect", "call Enemy ShowRewardEffect Gold 10 5");
        Assert.Contains("[audio] plays explosionBase_sound at volume 0.5", Game.Output);
        Assert.Contains("[audio] plays explosion_sound at volume 0.5", Game.Output);
        Assert.True(Game.Shown("EnemySkillEffect(Clone)"));
        Assert.Equal("gold_pic", Game.Sprite("EnemyRewardEffect"));
    }

    [Fact]
    public void BloodRisesOnHitAndRecovers () {
        Game.Clear();
        Game.Open(play, "wait 0.1", "call StaticDinoPlay_CameraBloodEffect ShowBloodEffect");
        // One hit sets the blood amount to 0.6 and raises the minimum to 0.1; ten seconds later
        // the minimum has dropped to 0.05.
        Assert.Equal(0.6f, BleedBehavior.BloodAmount, 3);
        Assert.Equal(0.1f, BleedBehavior.minBloodAmount, 3);
        Game.Do("wait 10");
        Assert.Equal(0.05f, BleedBehavior.minBloodAmount, 2);
    }

    [Fact]
    public void CameraShakesCirclesAndTurnsOff () {
        Game.Clear();
        Game.Open(play, "wait 0.1", "call StaticDinoPlay_CameraEffect GrowlShake");
        Assert.True(Game.Moves("CameraRig", 0.1f));
        // The growl shake moves the rig at first and has stopped three seconds later.
        Game.Do("wait 3");
        Assert.False(Game.Moves("CameraRig", 0.1f));
        Game.Do("call StaticDinoPlay_CameraEffect KillEnemyShake", "call StaticDinoPlay_CameraEffect StartMoveCameraCircle");
        Assert.True(Game.Moves("CameraRig", 0.1f) && Game.Moves("MainCamera", 0.1f));
        // While circling, the main camera stays 0.4 units from its parent's origin.
        Assert.Equal(0.4f, Vector3.Distance(GameObject.Find("MainCamera").transform.localPosition, Vector3.zero), 3);
        Game.Do("call StaticDinoPlay_CameraEffect StoptMoveCameraCircle", "call StaticDinoPlay_CameraEffect DisableCameraComponent");
        Assert.False(Game.Moves("MainCamera", 0.1f));
        // Camera.main only finds an enabled camera tagged MainCamera, so it is null once the
        // component is disabled and non-null again after it is enabled.
        Assert.Null(Camera.main);
        Game.Do("call StaticDinoPlay_CameraEffect EnableCameraComponent");
        Assert.NotNull(Camera.main);
    }

    [Fact]
    public void ShakePresetsAndFiveSecondStorm () {
        Game.Clear();
        Game.Open(play, "wait 0.1", "call MainCamera ShakeFootStep", "wait 0.02");
        // At 0.02 seconds the footstep shake has offset the camera by 0.02 on each axis, and 0.04
        // seconds later it is back at the origin.
        Assert.Equal("(0.02, 0.02, 0.02)", GameObject.Find("MainCamera").transform.localPosition.ToString());
        Game.Do("wait 0.04");
        Assert.Equal(Vector3.zero.ToString(), GameObject.Find("MainCamera").transform.localPosition.ToString());
        Game.Do("call MainCamera ShakeSkill_1", "call MainCamera ShakeSkill_3_Hit", "call MainCamera ShakeSkill_3_Critical");
        Assert.True(Game.Moves("MainCamera", 0.1f));
        // ShakeSkill_2 still moves the camera 4.7 seconds after it starts and has stopped by the
        // next probe, 0.2 seconds later, which uses a longer window.
        Game.Do("wait 0.5", "call MainCamera ShakeSkill_2", "wait 4.7");
        Assert.True(Game.Moves("MainCamera", 0.2f));
        Game.Do("wait 0.2");
        Assert.False(Game.Moves("MainCamera", 0.3f));
    }

    [Fact]
    public void RewardDriftsAlongItsOwnDirection () {
        Game.Clear();
        Game.Open(play, "wait 1");
        // After one second the Reward object is at (2, 0, 0).
        Assert.Equal("(2.00, 0.00, 0.00)", Position("Reward").ToString());
    }

    [Fact]
    public void WorldLabelsFaceTheCamera () {
        Game.Clear();
        Game.Open(play, "wait 0.02");
        // After one short frame's wait, BossCanvas has turned to the angles (15, 30, 0).
        Assert.Equal("(15.00, 30.00, 0.00)", GameObject.Find("BossCanvas").transform.eulerAngles.ToString());
    }

    [Fact]
    public void GameOverEndsAndGoesHome () {
        Game.Clear();
        Game.Open(play, "wait 0.1", "call StaticDinoPlay_SpecialEffectController PlaySpecialEffect_GameOver");
        // Game over disables the main camera and hides the UI camera, canvas and minimap, then
        // saves at once, so the save key is non-empty.
        Assert.False(Game.Get<Camera>("MainCamera").enabled);
        Assert.False(Game.Shown("UICamera") || Game.Shown("Canvas") || Game.Shown("MiniMap"));
        Assert.Contains("[audio] SpecialEffectController plays gameOverSound", Game.Output);
        Assert.NotEqual(string.Empty, PlayerPrefs.GetString("SaveStatus_DinoGame"));
        Game.Do("wait 0.1");
        // By 0.1 seconds the placeholder is hidden, the model is parented under the first
        // character's clone, and its animator has StageFail set.
        Assert.False(Game.Shown("PlaceholderModel"));
        Assert.Equal("Character_1(Clone)", GameObject.Find("Model").transform.parent.name);
        Assert.True(Game.Get<Animator>("Model").GetBool("StageFail"));
        // About 7.2 seconds after game over the death has been counted and the fade has begun; 0.8
        // seconds later the home scene is loaded.
        Game.Do("wait 7.1");
        Assert.Equal(1, StaticStatus_Game.dieCount);
        Assert.True(Game.Get<Fading>("SpecialEffectController").alpha > 0);
        Game.Do("wait 0.8");
        Assert.Contains("[scene] DinoSimulator_Home", Game.Output);
        Assert.True(Game.Shown("GameController"));
    }

    [Fact]
    public void StageClearEndsWithoutDeathAndDisableUIHidesUIAlone () {
        Game.Clear();
        // DisableUI hides the same three UI objects as game over but leaves the main camera
        // enabled.
        Game.Open(play, "wait 0.1", "call StaticDinoPlay_SpecialEffectController DisableUI");
        Assert.False(Game.Shown("UICamera") || Game.Shown("Canvas") || Game.Shown("MiniMap"));
        Assert.True(Game.Get<Camera>("MainCamera").enabled);
        Game.Do("call StaticDinoPlay_SpecialEffectController PlaySpecialEffect_StageClear");
        Assert.Contains("plays stageClearSound", Game.Output);
        Assert.True(Game.Shown("SpecialEffect_StageClear"));
        // Eight seconds after stage clear the home scene's controller is shown, and the death
        // count stays at zero.
        Game.Do("wait 8");
        Assert.True(Game.Shown("GameController"));
        Assert.Equal(0, StaticStatus_Game.dieCount);
    }

    [Fact]
    public void EndingCameraShakesCirclesAndMoves () {
        Game.Clear();
        // A character index of 1 selects the clone named Character_2, one above the index.
        StaticStatus_Player.NowPlayer.nowCharacterIndex = 1;
        Game.Open(play, "wait 0.1", "call StaticDinoPlay_SpecialEffectController PlaySpecialEffect_GameOver", "wait 0.3");
        Assert.True(Game.Shown("Character_2(Clone)"));
        // The ending camera moves on its own, while its pivot moves only after a shake is called.
        Assert.True(Game.Moves("EndingCamera", 0.1f));
        Assert.False(Game.Moves("EndingCameraPivot", 0.1f));
        Game.Do("call StaticDinoPlay_SpecialEffect_Camera FootStepShake");
        Assert.True(Game.Moves("EndingCameraPivot", 0.1f));
        Game.Do("wait 3", "call Model FallEffect");
        Assert.True(Game.Moves("EndingCameraPivot", 0.1f));
        Game.Do("wait 3", "call StaticDinoPlay_SpecialEffect_Camera FirwWorkShake");
        Assert.True(Game.Moves("EndingCameraPivot", 0.1f));
        // After the shakes, the ending rig sits at the position of CameraPos.
        Assert.Equal(Position("CameraPos").ToString(), Position("EndingCameraRig").ToString());
    }
}
