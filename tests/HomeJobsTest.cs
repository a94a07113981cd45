// The home scene, DinoSimulator_Home: each thing it does, driven through the example's own scene.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts with Game.Clear, so PlayerPrefs and statics from an earlier test do not carry
/// over. Statics are set before Game.Open so they are in place when the scene starts.
/// </summary>
public class HomeJobsTest {

    private const string home = "DinoSimulator_Home";

    /// <summary>
    /// With 50 gems, level 2 and 50 exp, the scene must show 25.00% exp, a fill x scale of exactly
    /// 0.25, a cost of 20 on the upgrade button and no Medel object.
    /// </summary>
    [Fact]
    public void ExpButtonShowsLevelExpAndAffordableCost () {
        Game.Clear();
        StaticStatus_Game.nowGem = 50;
        StaticStatus_Player.NowPlayer.nowLevel = 2;
        StaticStatus_Player.NowPlayer.nowExp = 50;
        Game.Open(home);
        Assert.Equal("LV. 2", Game.Text("ShowLv_text"));
        Assert.Equal("EXP : 25.00%", Game.Text("ShowExp_text"));
        Assert.Equal(0.25f, GameObject.Find("Exp_fill").transform.localScale.x);
        Assert.Equal("20", Game.Text("GemCost_text"));
        Assert.Equal("FrameButton_upgrade", Game.Sprite("Upgrade_button"));
        Assert.Equal("Foreground_upgrade", Game.Sprite("Foreground"));
        Assert.False(Game.Shown("Medel"));
    }

    /// <summary>
    /// From level 1 with 100 gems, an upgrade takes 10 gems and sets level 2 at once. The label
    /// still reads LV. 1 after 0.5 s, with the fill about half way, and reads LV. 2 only after 1.1
    /// s in all.
    /// </summary>
    [Fact]
    public void UpgradeSpendsGemsRaisesLevelAndShowsIt () {
        Game.Clear();
        StaticStatus_Game.nowGem = 100;
        Game.Open(home, "click Upgrade_button");
        Assert.Equal(90, StaticStatus_Game.nowGem);
        Assert.Equal(2, StaticStatus_Player.NowPlayer.nowLevel);
        Assert.Contains("[audio] plays upgrade_sound", Game.Output);
        Assert.True(Game.Shown("UpgradeEffect"));
        Game.Do("wait 0.5");
        Assert.Equal("LV. 1", Game.Text("ShowLv_text"));
        Assert.InRange(GameObject.Find("Exp_fill").transform.localScale.x, 0.4f, 0.6f);
        Game.Do("wait 0.6");
        Assert.Equal("LV. 2", Game.Text("ShowLv_text"));
        Assert.Equal("20", Game.Text("GemCost_text"));
    }

    /// <summary>
    /// After the click the countdown reads 00:59:59, and two more seconds of frames bring it to
    /// 00:59:57. The panel closes with close_sound and opens again on a second click.
    /// </summary>
    [Fact]
    public void FreeItemCountsDownAndCloses () {
        Game.Clear();
        Game.Open(home, "wait 0.5", "click FreeItem_button");
        Assert.Equal("00:59:59", Game.Text("FreeItemTime_text"));
        Game.Do("wait 2");
        Assert.Equal("00:59:57", Game.Text("FreeItemTime_text"));
        Game.Do("click FreeItemClose_button");
        Assert.Contains("[audio] plays close_sound", Game.Output);
        Assert.False(Game.Shown("FreeItemPanel"));
        Game.Do("click FreeItem_button");
        Assert.True(Game.Shown("FreeItemPanel"));
    }

    /// <summary>
    /// The pack timers start at 23:59:59 and 71:59:59. SetSoldOutUI, called by name through the
    /// command, swaps Normal for SoldOut and sets the button and timer texts.
    /// </summary>
    [Fact]
    public void ExtraPackCountsDownUntilSoldOut () {
        Game.Clear();
        Game.Open(home, "click Shop_button");
        DinoHome_ItemShopExtraPack_Label pack = Game.Get<DinoHome_ItemShopExtraPack_Label>("ExtraPack_1");
        Assert.True(pack.Normal.activeSelf);
        Assert.Equal("23:59:59", Game.Text("ExtraPack_1_time"));
        Assert.Equal("71:59:59", Game.Text("ExtraPack_2_time"));
        Game.Do("wait 1", "call ExtraPack_1 SetSoldOutUI");
        Assert.True(pack.SoldOut.activeSelf);
        Assert.False(pack.Normal.activeSelf);
        Assert.Equal("SOLD OUT", Game.Text("ExtraPack_1_button"));
        Assert.Equal("00:00:00", Game.Text("ExtraPack_1_time"));
    }

    /// <summary>
    /// An unlocked Character_2 makes UltimateCharacter sold out. RemoveAds reads SOLD OUT once the
    /// removeAds pref is 1 and the shop has been closed and opened again.
    /// </summary>
    [Fact]
    public void NonConsumeItemsForSaleOrSoldOut () {
        Game.Clear();
        StaticStatus_Player.Character_2.isUnlock = true;
        Game.Open(home, "click Shop_button");
        Assert.True(Game.Get<DinoHome_ItemShopNonConsume_Label>("UltimateCharacter").SoldOut.activeSelf);
        Assert.Equal("SOLD OUT", Game.Text("UltimateCharacter_button"));
        Assert.False(Game.Get<DinoHome_ItemShopNonConsume_Label>("RemoveAds").SoldOut.activeSelf);
        Assert.Equal("BUY", Game.Text("RemoveAds_button"));
        PlayerPrefs.SetInt("removeAds", 1);
        Game.Do("click ShopClose_button", "click Shop_button");
        Assert.Equal("SOLD OUT", Game.Text("RemoveAds_button"));
    }

    [Fact]
    public void MiniGemShopFollowsTheGems () {
        Game.Clear();
        StaticStatus_Game.nowGem = 100;
        Game.Open(home, "click MiniGemShop_button");
        Assert.Equal("100", Game.Text("MiniGem_text"));
        // wait 0.02 is one frame, since Time.deltaTime is 0.02. After it the mini gem text reads
        // 90: the 100 gems less the upgrade's 10.
        Game.Do("click Upgrade_button", "wait 0.02");
        Assert.Equal("90", Game.Text("MiniGem_text"));
        Assert.Contains("[audio] plays miniGem_sound", Game.Output);
        Assert.True(Game.Shown("MiniGemEffect(Clone)"));
        Game.Do("wait 1");
        Assert.False(Game.Shown("MiniGemEffect(Clone)"));
    }

    /// <summary>
    /// With missions 1 and 2 cleared, mission 3 is the playable one and mission 4 is locked. A
    /// locked icon is tinted black; a playable one stays white.
    /// </summary>
    [Fact]
    public void MissionsAreClearedPlayableOrLocked () {
        Game.Clear();
        StaticStatus_Mission.Mission_1.isCleared = true;
        StaticStatus_Mission.Mission_2.isCleared = true;
        Game.Open(home, "click SelectMission_button");
        DinoHome_SelectMission_Label cleared = Game.Get<DinoHome_SelectMission_Label>("Mission_2");
        DinoHome_SelectMission_Label playable = Game.Get<DinoHome_SelectMission_Label>("Mission_3");
        DinoHome_SelectMission_Label locked = Game.Get<DinoHome_SelectMission_Label>("Mission_4");
        Assert.True(cleared.clear_text.activeSelf && cleared.select_button.activeSelf);
        Assert.True(!playable.clear_text.activeSelf && !playable.lock_text.activeSelf && playable.select_button.activeSelf);
        Assert.True(locked.lock_text.activeSelf && locked.lock_button.activeSelf && !locked.select_button.activeSelf);
        Assert.Equal("RGBA(0.00, 0.00, 0.00, 1.00)", locked.icon_pic.color.ToString());
        Assert.Equal("RGBA(1.00, 1.00, 1.00, 1.00)", playable.icon_pic.color.ToString());
    }

    [Fact]
    public void SettingsMuteKeepAndOpenStores () {
        Game.Clear();
        Game.Open(home, "click Toggle_BG", "click Rate_button", "click Toggle_SFX", "click MoreGames_button");
        Assert.True(Game.Get<AudioSource>("BG_sound").mute);
        // Splitting on the text and subtracting one from the part count gives the number of
        // matches; one match gives two parts. So only one of the four clicks plays click_sound.
        Assert.Equal(1, Game.Output.Split("[audio] plays click_sound").Length - 1);
        Assert.Contains("[url] market://details?id=" + Application.identifier, Game.Output);
        Assert.Contains("[url] market://search?q=pub:", Game.Output);
        // NewRun resets the statics and AudioListener.pause but keeps PlayerPrefs. The off
        // toggles, muted BG_sound and paused listener after reopening can therefore only come from
        // what PlayerPrefs kept.
        Game.NewRun();
        Game.Open(home);
        Assert.False(Game.Get<UnityEngine.UI.Toggle>("Toggle_BG").isOn);
        Assert.False(Game.Get<UnityEngine.UI.Toggle>("Toggle_SFX").isOn);
        Assert.True(Game.Get<AudioSource>("BG_sound").mute);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void ProgressIsLoadedOnceAndSaved () {
        Game.Clear();
        StaticStatus_Game.nowGem = 100;
        Game.Open(home, "click Upgrade_button");
        DateTime firstPlay = Game.FirstPlay;
        Assert.True(DateTime.Now - firstPlay < TimeSpan.FromMinutes(1));
        Game.NewRun();
        Game.Open(home);
        Assert.Equal("LV. 2", Game.Text("ShowLv_text"));
        Assert.Equal(90, StaticStatus_Game.nowGem);
        // Reopening after NewRun restores level 2 and 90 gems and leaves firstTimePlay unchanged.
        Assert.Equal(firstPlay, Game.FirstPlay);
        // Without NewRun, isLoadData keeps its value, and this open leaves the 500 gems as they
        // are, so saved progress is loaded only once per run.
        StaticStatus_Game.nowGem = 500;
        Game.Open(home);
        Assert.Equal(500, StaticStatus_Game.nowGem);
    }
}
