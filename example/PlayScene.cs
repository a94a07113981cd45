// The play scene, DinoSimulator_Play, as its scene file would set it up.
using Thinksquirrel.CShake;
using UnityEngine;
using UnityEngine.UI;

public static class PlayScene {

    /// <summary>
    /// Scenes.Load turns these roots on in the order they are made. Prefabs is the only root made
    /// with false, so it stays off and holds templates.
    /// </summary>
    public static void Build () {
        GameObject prefabs = Scenes.Root("Prefabs", false);

        // The main camera; DinoPlay_CameraEffect shakes its rig
        GameObject rig = Scenes.Root("CameraRig");
        // The camera sits on the rig at zero local offset, so it sits at (0, 3, -8), tilted 15
        // degrees about x and turned 30 about y. Any move of the rig moves the camera with it.
        rig.transform.localPosition = new Vector3(0, 3, -8);
        rig.transform.localRotation = Quaternion.Euler(15, 30, 0);
        GameObject mainCamera = Scenes.Make("MainCamera", rig);
        // Tagged MainCamera, the tag that Unity's Camera.main looks for.
        mainCamera.tag = "MainCamera";
        Camera camera = mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<DinoPlay_CameraEffect>();
        mainCamera.AddComponent<DinoPlay_CameraBloodEffect>();
        mainCamera.AddComponent<BleedBehavior>();
        mainCamera.AddComponent<CameraShake>();
        mainCamera.AddComponent<DinoPlay_CameraShakeEffect>();
        // The UI camera is a separate root. The controller gets its GameObject, while it gets the
        // main camera as a Camera component.
        GameObject uiCamera = Scenes.Root("UICamera");
        uiCamera.AddComponent<Camera>();
        GameObject canvas = Scenes.Root("Canvas");
        GameObject miniMap = Scenes.Root("MiniMap");

        // The boss stands 10 ahead on z and the enemy at (4, 0, 6). Both get the same effect
        // fields through Fighter.
        Fighter<DinoPlay_BossController_Effect>("Boss", prefabs, new Vector3(0, 0, 10));
        Fighter<DinoPlay_EnemyController_Effect>("Enemy", prefabs, new Vector3(4, 0, 6));
        // The reward gets a yaw of 90 degrees, a direction of +z and speed 2; how these combine is
        // up to the move script.
        DinoPlay_RewardMove reward = Scenes.Root("Reward").AddComponent<DinoPlay_RewardMove>();
        reward.transform.localRotation = Quaternion.Euler(0, 90, 0);
        reward.direction = new Vector3(0, 0, 1);
        reward.speed = 2;

        // Game over and stage clear
        GameObject controllerObject = Scenes.Root("SpecialEffectController");
        DinoPlay_SpecialEffectController controller = controllerObject.AddComponent<DinoPlay_SpecialEffectController>();
        // Fading shares the controller's object; show prints its alpha as fade.
        controllerObject.AddComponent<Fading>();
        controller.BGSound = controllerObject.AddComponent<AudioSource>();
        controller.BGSound.clip = Scenes.Clip("play_music");
        controller.BGSound.loop = true;
        controller.camera_Main = camera;
        controller.camera_UI = uiCamera;
        controller.canvas_UI = canvas;
        controller.miniMap_UI = miniMap;
        controller.gameOverSound = Scenes.Clip("gameOverSound");
        controller.stageClearSound = Scenes.Clip("stageClearSound");
        // Both ending effects start off under the controller, which holds them as
        // specialEffect_GameOver and specialEffect_StageClear.
        GameObject gameOver = Scenes.Make("SpecialEffect_GameOver", controllerObject, false);
        EndingCamera(gameOver);
        Scenes.Make("Ground", gameOver);
        // CameraPos sits 2 up and 5 back inside the game-over effect, and it is the only entry in
        // allCameraPos.
        GameObject cameraPos = Scenes.Make("CameraPos", gameOver);
        cameraPos.transform.localPosition = new Vector3(0, 2, -5);
        Scenes.Make("PlaceholderModel", gameOver);
        DinoPlay_SpecialEffect_GameOver ending = gameOver.AddComponent<DinoPlay_SpecialEffect_GameOver>();
        // Both characters are built under the inactive Prefabs root, so they do not show from
        // here.
        ending.allCharacter = new[] { Character("Character_1", prefabs), Character("Character_2", prefabs) };
        ending.allCameraPos = new[] { cameraPos.transform };
        controller.specialEffect_GameOver = gameOver;
        // Stage clear gets only the ending camera, with no ground, camera position or characters.
        controller.specialEffect_StageClear = Scenes.Make("SpecialEffect_StageClear", controllerObject, false);
        EndingCamera(controller.specialEffect_StageClear);
    }

    /// <summary>
    /// The boss and the enemy share their set-up: their effect scripts have the same fields.
    /// </summary>
    private static void Fighter<T> (string name, GameObject prefabs, Vector3 position) where T : MonoBehaviour, new() {
        // Each fighter is a root of its own, so it wakes with the scene.
        GameObject body = Scenes.Root(name);
        body.transform.localPosition = position;
        // dynamic is used because T is known only to be a MonoBehaviour. Each field below is bound
        // by name at run time, and a T that lacks one of them throws at that point.
        dynamic effect = body.AddComponent<T>();
        effect.effectPos = Scenes.Make("EffectPos", body);
        effect.effectSkillPos = Scenes.Make("EffectSkillPos", body);
        // Skill effects start 1 unit above the body's origin; the plain EffectPos stays at the
        // origin.
        effect.effectSkillPos.transform.localPosition = new Vector3(0, 1, 0);
        effect.gem_pic = Scenes.Sprite("gem_pic");
        // Effect templates go under Prefabs, with names such as BossNormalEffect or
        // EnemySkillEffect_2.
        effect.normal_effect = Scenes.Make(name + "NormalEffect", prefabs);
        effect.skill_effect = Scenes.Make(name + "SkillEffect", prefabs);
        effect.skill_effect_2 = Scenes.Make(name + "SkillEffect_2", prefabs);
        effect.die_effect = Scenes.Make(name + "DieEffect", prefabs);
        GameObject canvas = Scenes.Make(name + "Canvas", body);
        canvas.AddComponent<FixRotateUIWorldSpace>();
        effect.damage_text = Scenes.Text(name + "DamageText", canvas).gameObject;
        // The damage text starts hidden.
        effect.damage_text.SetActive(false);
        // The reward effect starts hidden. It shows gold_pic with two texts that are kept in no
        // field.
        GameObject rewardEffect = Scenes.Make(name + "RewardEffect", canvas, false);
        rewardEffect.AddComponent<Image>().sprite = Scenes.Sprite("gold_pic");
        Scenes.Text("RewardNum_text", rewardEffect);
        Scenes.Text("RewardExp_text", rewardEffect);
        effect.rewardEffect = rewardEffect;
        effect.explosionBase_sound = Scenes.Clip("explosionBase_sound");
        effect.explosion_sound = Scenes.Clip("explosion_sound");
        effect.dieBlood_sound = Scenes.Clip("dieBlood_sound");
        effect.reward_sound = Scenes.Clip("reward_sound");
        // Each fighter gets two death clips, e.g. Boss_die_sound_1 and Boss_die_sound_2.
        effect.die_sound = new[] { Scenes.Clip(name + "_die_sound_1"), Scenes.Clip(name + "_die_sound_2") };
    }

    /// <summary>
    /// The ending camera: shakes move its parent, repositioning its grandparent.
    /// </summary>
    private static void EndingCamera (GameObject ending) {
        // The innermost Make runs first, so the camera ends up as a grandchild of EndingCameraRig,
        // under EndingCameraPivot.
        GameObject endingCamera = Scenes.Make("EndingCamera", Scenes.Make("EndingCameraPivot", Scenes.Make("EndingCameraRig", ending)));
        endingCamera.AddComponent<Camera>();
        endingCamera.AddComponent<DinoPlay_SpecialEffect_Camera>();
    }

    /// <summary>
    /// The Animator sits on the Model child, not on the character itself; show prints its StageFail
    /// flag.
    /// </summary>
    private static GameObject Character (string name, GameObject prefabs) {
        GameObject character = Scenes.Make(name, prefabs);
        GameObject model = Scenes.Make("Model", character);
        model.AddComponent<Animator>();
        model.AddComponent<DinoPlay_SpecialEffect_Model>();
        return character;
    }
}
