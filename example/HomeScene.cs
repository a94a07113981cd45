// The home scene, DinoSimulator_Home, as its scene file would set it up.
using TextFx;
using UnityEngine;

public static class HomeScene {

    /// <summary>
    /// Called by Scenes.Load for the home scene. Every root starts off, so each component added
    /// below gets its fields before it wakes.
    /// </summary>
    public static void Build () {
        // Made first, so when Scenes.Load turns roots on in the order they were made, this
        // controller's Awake loads the save before the other home scripts read the statics.
        GameObject game = Scenes.Root("GameController");
        DinoHome_GameController gameController = game.AddComponent<DinoHome_GameController>();
        GameObject canvas = Scenes.Root("Canvas");
        // Passed false, so Scenes.Load never turns it on. Objects under it stay hidden and serve
        // as templates, such as MiniGemEffect, which the gem effect copies.
        GameObject prefabs = Scenes.Root("Prefabs", false);

        // Level and exp button
        GameObject expButton = Scenes.Make("ExpButton", canvas);
        DinoHome_ExpButtonController_Label label = expButton.AddComponent<DinoHome_ExpButtonController_Label>();
        label.Exp_fill = Scenes.Image("Exp_fill", expButton).gameObject;
        label.ShowLv_text = Scenes.Text("ShowLv_text", expButton);
        label.ShowExp_text = Scenes.Text("ShowExp_text", expButton);
        // The click runs the label's Upgrade_Button. The button object returned by Scenes.Button
        // is kept as Upgrade_button, and the next line builds its Foreground image and
        // GemCost_text under it.
        label.Upgrade_button = Scenes.Button("Upgrade_button", expButton, label.Upgrade_Button);
        // GemCost_text is kept in no field here; it exists only as a child of the upgrade button's
        // Foreground image.
        Scenes.Text("GemCost_text", Scenes.Image("Foreground", label.Upgrade_button).gameObject);
        label.Medel = Scenes.Image("Medel", expButton).gameObject;
        label.Foreground_upgrade = Scenes.Sprite("Foreground_upgrade");
        label.Foreground_notUpgrade = Scenes.Sprite("Foreground_notUpgrade");
        label.FrameButton_upgrade = Scenes.Sprite("FrameButton_upgrade");
        label.FrameButton_notupgrade = Scenes.Sprite("FrameButton_notupgrade");
        label.gameController = gameController;
        // The effect is its own object under the canvas, not a child of expButton. So its
        // FillEffect coroutine keeps running while it turns expButton off and on.
        DinoHome_ExpButtonController_Effect effect = Scenes.Make("ExpButtonEffect", canvas).AddComponent<DinoHome_ExpButtonController_Effect>();
        effect.expButton = expButton;
        // The label and the effect share one fill object, so FillEffect scales the bar that the
        // label shows.
        effect.Exp_fill = label.Exp_fill;
        // Both effects start off; UpgradeEffect and UltimateEffect switch them off and on to
        // replay them.
        effect.upgrade_effect = Scenes.Make("UpgradeEffect", effect.gameObject, false);
        effect.ultimate_effect = Scenes.Make("UltimateEffect", effect.gameObject, false);
        effect.upgrade_sound = Scenes.Clip("upgrade_sound");
        effect.ultimate_sound = Scenes.Clip("ultimate_sound");
        label.expButtonEffect = effect;

        // Free item, on offer for an hour from the first play
        DinoHome_FreeItem_Label freeItem = Scenes.Make("FreeItem", canvas).AddComponent<DinoHome_FreeItem_Label>();
        // The unit is minutes, as with the extra packs' 24 × 60.
        freeItem.timeExpiredMin = 60;
        // The panel starts hidden. FreeItem_button opens it through OpenFreeItem, and
        // FreeItemClose_button inside it closes it through CloseButton.
        freeItem.freeItem = Scenes.Make("FreeItemPanel", freeItem.gameObject, false);
        freeItem.countTime_text = Scenes.Text("FreeItemTime_text", freeItem.freeItem);
        Scenes.Button("FreeItemClose_button", freeItem.freeItem, freeItem.CloseButton);
        freeItem.close_sound = Scenes.Clip("close_sound");
        // This button sits on the canvas, outside the hidden panel, so Program's click can reach
        // it while the panel is off.
        Scenes.Button("FreeItem_button", canvas, freeItem.OpenFreeItem);

        // Item shop: two extra packs on offer for one and three days, two non-consumable items
        GameObject shop = Scenes.Make("ItemShop", canvas, false);
        // Both lambdas capture the same shop object, so the open button on the canvas and the
        // close button inside the shop switch one hidden panel.
        Scenes.Button("Shop_button", canvas, () => shop.SetActive(true));
        Scenes.Button("ShopClose_button", shop, () => shop.SetActive(false));
        // Durations are in minutes: 24 × 60 = 1440 for one day, and 3 × 24 × 60 = 4320 for three
        // days.
        ExtraPack(shop, "ExtraPack_1", 24 * 60);
        ExtraPack(shop, "ExtraPack_2", 3 * 24 * 60);
        // The first argument names the object and its button text; the second is the packName the
        // item script reads.
        NonConsume(shop, "UltimateCharacter", "ultimateCharacter");
        NonConsume(shop, "RemoveAds", "removeAds");

        // Mini gem shop
        GameObject miniGemShop = Scenes.Make("MiniGemShop", canvas, false);
        Scenes.Button("MiniGemShop_button", canvas, () => miniGemShop.SetActive(true));
        // The label sits on the hidden shop itself, so it wakes only when MiniGemShop_button first
        // turns the shop on.
        DinoHome_MiniGemShop_Label miniGem = miniGemShop.AddComponent<DinoHome_MiniGemShop_Label>();
        // This label is a TextFxUGUI, not a Text, so Program's show prints no text for it.
        miniGem.showMiniGem_text = Scenes.Make("MiniGem_text", miniGemShop).AddComponent<TextFxUGUI>();
        DinoHome_GoldGemBuyEffectController gemEffect = Scenes.Make("GoldGemBuyEffect", canvas).AddComponent<DinoHome_GoldGemBuyEffectController>();
        // The template sits under the inactive Prefabs root and never shows itself.
        // SpawnMiniGemEffect places copies at spawnPos.
        gemEffect.miniGemEffect = Scenes.Make("MiniGemEffect", prefabs);
        gemEffect.spawnPos = Scenes.Make("MiniGemSpawnPos", gemEffect.gameObject);
        gemEffect.miniGem_sound = Scenes.Clip("miniGem_sound");
        miniGem.goldGemBuyEffectController = gemEffect;

        // Mission select
        GameObject selectMission = Scenes.Make("SelectMission", canvas, false);
        Scenes.Button("SelectMission_button", canvas, () => selectMission.SetActive(true));
        // Missions run from 1 to 12, one for each cleared flag in StaticStatus_Mission, giving
        // objects named Mission_1 to Mission_12.
        for (int i = 1; i <= 12; i++) {
            DinoHome_SelectMission_Label mission = Scenes.Make("Mission_" + i, selectMission).AddComponent<DinoHome_SelectMission_Label>();
            mission.thisMission = i;
            mission.icon_pic = Scenes.Image("Icon", mission.gameObject);
            mission.clear_text = Scenes.Text("Clear", mission.gameObject, "CLEAR").gameObject;
            mission.lock_text = Scenes.Text("Lock", mission.gameObject, "LOCK").gameObject;
            // select_button and lock_button are plain objects with no Button, so Program's click
            // rejects them as neither button nor toggle.
            mission.select_button = Scenes.Make("Select_button", mission.gameObject);
            mission.lock_button = Scenes.Make("Lock_button", mission.gameObject);
        }

        // Settings
        GameObject settingObject = Scenes.Make("Setting", canvas);
        DinoHome_SettingButtonController_Label setting = settingObject.AddComponent<DinoHome_SettingButtonController_Label>();
        // The music plays from its own child of Setting, with the home clip set to loop.
        setting.BG_sound = Scenes.Make("BG_sound", settingObject).AddComponent<AudioSource>();
        setting.BG_sound.clip = Scenes.Clip("home_music");
        setting.BG_sound.loop = true;
        // Each toggle passes its label method to Scenes.Toggle, which stores it as the toggle's
        // onValueChanged.
        setting.toggle_BG = Scenes.Toggle("Toggle_BG", settingObject, setting.CheckBG_Toggle);
        setting.toggle_SFX = Scenes.Toggle("Toggle_SFX", settingObject, setting.CheckSFX_Toggle);
        setting.click_sound = Scenes.Clip("click_sound");
        setting.close_sound = Scenes.Clip("close_sound");
        // These two buttons are kept in no field; they only forward clicks to the setting label.
        Scenes.Button("Rate_button", settingObject, setting.Rate_Button);
        Scenes.Button("MoreGames_button", settingObject, setting.MoreGames_Button);
    }

    /// <summary>
    /// Builds one timed pack under the shop. The object name and the script's packName are the same
    /// string, and minutes becomes timeExpiredMin.
    /// </summary>
    private static void ExtraPack (GameObject shop, string packName, float minutes) {
        DinoHome_ItemShopExtraPack_Label pack = Scenes.Make(packName, shop).AddComponent<DinoHome_ItemShopExtraPack_Label>();
        pack.packName = packName;
        pack.timeExpiredMin = minutes;
        // Normal, Expired and SoldOut all start active here.
        pack.Normal = Scenes.Make("Normal", pack.gameObject);
        pack.Expired = Scenes.Make("Expired", pack.gameObject);
        pack.SoldOut = Scenes.Make("SoldOut", pack.gameObject);
        // Text names come from packName, e.g. ExtraPack_1_time and ExtraPack_1_button, so the two
        // packs' texts have different names.
        pack.countTime_text = Scenes.Text(packName + "_time", pack.gameObject);
        pack.buttonShow_text = Scenes.Text(packName + "_button", pack.gameObject, "BUY");
    }

    /// <summary>
    /// A non-consumable item gets no timer, only SoldOut and a BUY text. For example, RemoveAds
    /// gets packName removeAds and a text named RemoveAds_button.
    /// </summary>
    private static void NonConsume (GameObject shop, string name, string packName) {
        DinoHome_ItemShopNonConsume_Label item = Scenes.Make(name, shop).AddComponent<DinoHome_ItemShopNonConsume_Label>();
        item.packName = packName;
        item.SoldOut = Scenes.Make("SoldOut", item.gameObject);
        item.buttonShow_text = Scenes.Text(name + "_button", item.gameObject, "BUY");
    }
}
