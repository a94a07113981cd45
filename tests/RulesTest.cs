// The rules beneath both scenes: their branches and edge cases, related cases grouped.
using System;
using UnityEngine;
using Xunit;

public class RulesTest {

    private const string home = "DinoSimulator_Home";

    [Fact]
    public void ExpPercentAndGemCostFollowTheLevel () {
        Game.Clear();
        StaticStatus_Player.NowPlayer.nowLevel = 4;
        StaticStatus_Player.NowPlayer.nowExp = 100;
        // At level 4, 100 experience gives 25 percent, and 900 gives 100 percent, not 225, so the
        // percentage is capped.
        Assert.Equal(25f, Utility_Player.CalculateExpPercent());
        // The cost of 40 gems at level 4 and the 90 gems taken at level 9 in the upgrade test both
        // fit ten gems per level.
        Assert.Equal(40, Utility_Player.CalculateGemRequired());
        StaticStatus_Player.NowPlayer.nowExp = 900;
        Assert.Equal(100f, Utility_Player.CalculateExpPercent());
    }

    [Fact]
    public void NextMissionFollowsTheHighestCleared () {
        Game.Clear();
        // With nothing cleared, mission 1 is unlocked; clearing mission 5 unlocks 6; clearing
        // mission 12 leaves 12.
        Assert.Equal(1, StaticStatus_Mission.NowMission.nowUnlockMission);
        StaticStatus_Mission.Mission_5.isCleared = true;
        Assert.Equal(6, StaticStatus_Mission.NowMission.nowUnlockMission);
        StaticStatus_Mission.Mission_12.isCleared = true;
        Assert.Equal(12, StaticStatus_Mission.NowMission.nowUnlockMission);
    }

    [Fact]
    public void SaveAndLoadRoundTripKeepsWhatNoStaticHolds () {
        Game.Clear();
        // A field that no static holds is written straight into the save, so saving must merge it
        // in rather than overwrite it.
        PlayerPrefs.SetString("SaveStatus_DinoGame", "{\"abilityHP_level\":3}");
        StaticStatus_Game.nowGold = 12;
        StaticStatus_Game.nowGem = 34;
        StaticStatus_Player.NowPlayer.nowLevel = 5;
        StaticStatus_Player.NowPlayer.nowExp = 67;
        StaticStatus_Player.NowPlayer.nowCharacterIndex = 1;
        StaticStatus_Player.Character_2.isUnlock = true;
        StaticStatus_Mission.Mission_12.isCleared = true;
        Utility_SaveLoadGame.SaveData();
        // Game.NewRun comes between save and load, so every value asserted below has to come from
        // LoadData.
        Game.NewRun();
        Utility_SaveLoadGame.LoadData();
        Assert.True(StaticStatus_Game.isLoadData);
        Assert.Equal(12, StaticStatus_Game.nowGold);
        Assert.Equal(34, StaticStatus_Game.nowGem);
        Assert.Equal(5, StaticStatus_Player.NowPlayer.nowLevel);
        Assert.Equal(67, StaticStatus_Player.NowPlayer.nowExp);
        Assert.Equal(1, StaticStatus_Player.NowPlayer.nowCharacterIndex);
        Assert.True(StaticStatus_Player.Character_2.isUnlock);
        Assert.True(StaticStatus_Mission.Mission_12.isCleared);
        // Only missions marked cleared are restored cleared; mission 11 stays uncleared.
        Assert.False(StaticStatus_Mission.Mission_11.isCleared);
        Assert.Equal(3, JsonUtility.FromJson<SaveStatus_DinoGame>(PlayerPrefs.GetString("SaveStatus_DinoGame")).abilityHP_level);
    }

    [Fact]
    public void ExpButtonShowsShortSpritesAndMaxAtCap () {
        Game.Clear();
        // Nine gems at level 1 are too few, so the button and foreground use their not-upgradable
        // sprites.
        StaticStatus_Game.nowGem = 9;
        Game.Open(home);
        Assert.Equal("FrameButton_notupgrade", Game.Sprite("Upgrade_button"));
        Assert.Equal("Foreground_notUpgrade", Game.Sprite("Foreground"));
        Game.Clear();
        // At level 10 the experience reads MAX, the bar is full, the medal shows and the upgrade
        // button hides.
        StaticStatus_Player.NowPlayer.nowLevel = 10;
        Game.Open(home);
        Assert.Equal("EXP : MAX", Game.Text("ShowExp_text"));
        Assert.Equal(1f, GameObject.Find("Exp_fill").transform.localScale.x);
        Assert.True(Game.Shown("Medel"));
        Assert.False(Game.Shown("Upgrade_button"));
    }

    [Fact]
    public void UpgradeTakesTheUltimateStepAndNothingWhenShortOrAtCap () {
        Game.Clear();
        StaticStatus_Game.nowGem = 9;
        // Clicking without enough gems leaves the level at 1 and plays no sound.
        Game.Open(home, "click Upgrade_button");
        Assert.Equal(1, StaticStatus_Player.NowPlayer.nowLevel);
        Assert.DoesNotContain("[audio]", Game.Output);
        StaticStatus_Player.NowPlayer.nowLevel = 9;
        StaticStatus_Game.nowGem = 200;
        // Game.Clear is not called again, so the values set here replace those of the first run;
        // 200 gems are enough to go from level 9 to 10.
        Game.Open(home, "click Upgrade_button", "wait 1.1");
        Assert.Contains("[audio] plays ultimate_sound", Game.Output);
        Assert.True(Game.Shown("UltimateEffect"));
        Assert.Equal("EXP : MAX", Game.Text("ShowExp_text"));
        // A further upgrade at level 10 changes nothing: the level stays 10, and 110 gems remain
        // after the 90 spent.
        Game.Do("call ExpButton Upgrade_Button");
        Assert.Equal(10, StaticStatus_Player.NowPlayer.nowLevel);
        Assert.Equal(110, StaticStatus_Game.nowGem);
    }

    [Fact]
    public void ExtraPackBoughtOverExpiredOverWindowAndExpirySaved () {
        Game.Clear();
        // First play four days ago puts pack 1 past its window, so it shows EXPIRED and the expiry
        // is saved; pack 2 was bought and shows SOLD OUT, not EXPIRED.
        PlayerPrefs.SetString("firstTimePlay", DateTime.Now.AddDays(-4).ToString("o"));
        PlayerPrefs.SetInt("buyExtra_2", 1);
        Game.Open(home, "click Shop_button");
        Assert.Equal("EXPIRED", Game.Text("ExtraPack_1_button"));
        Assert.True(Game.Get<DinoHome_ItemShopExtraPack_Label>("ExtraPack_1").Expired.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("expiredExtra_1"));
        Assert.Equal("SOLD OUT", Game.Text("ExtraPack_2_button"));
        Game.Clear();
        // One second short of a day shows a timer of 00:00:00 without yet expiring, and 1.5
        // seconds later it expires and is saved.
        PlayerPrefs.SetString("firstTimePlay", DateTime.Now.AddDays(-1).AddSeconds(1).ToString("o"));
        Game.Open(home, "click Shop_button");
        Assert.Equal("00:00:00", Game.Text("ExtraPack_1_time"));
        Assert.Equal(0, PlayerPrefs.GetInt("expiredExtra_1"));
        Game.Do("wait 1.5");
        Assert.Equal("EXPIRED", Game.Text("ExtraPack_1_button"));
        Assert.Equal(1, PlayerPrefs.GetInt("expiredExtra_1"));
        // Moving first play back to now does not undo the expiry, because the saved flag is read
        // when the shop is reopened.
        PlayerPrefs.SetString("firstTimePlay", DateTime.Now.ToString("o"));
        Game.Do("click ShopClose_button", "click Shop_button");
        Assert.Equal("EXPIRED", Game.Text("ExtraPack_1_button"));
    }

    [Fact]
    public void FreeItemNeverShowsToOwnersAndExpiresForGood () {
        Game.Clear();
        // Once Character_2 is unlocked, the free item panel does not open.
        StaticStatus_Player.Character_2.isUnlock = true;
        Game.Open(home, "wait 0.5", "click FreeItem_button");
        Assert.False(Game.Shown("FreeItemPanel"));
        Game.Clear();
        // The free item window is 60 minutes; with one second left the panel opens, then closes a
        // second later and saves the expiry, and resetting first play does not bring it back.
        PlayerPrefs.SetString("firstTimePlay", DateTime.Now.AddMinutes(-60).AddSeconds(1).ToString("o"));
        Game.Open(home, "wait 0.5", "click FreeItem_button");
        Assert.True(Game.Shown("FreeItemPanel"));
        Game.Do("wait 1");
        Assert.False(Game.Shown("FreeItemPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("expiredFreeItems"));
        PlayerPrefs.SetString("firstTimePlay", DateTime.Now.ToString("o"));
        Game.Open(home, "wait 0.5", "click FreeItem_button");
        Assert.False(Game.Shown("FreeItemPanel"));
    }
}
