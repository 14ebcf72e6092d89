/*
 * Plays the game end to end through the Play helpers. Each test starts a fresh run with stored
 * preferences cleared, types wait, click, key, aim and zoom commands, and then checks the GUI
 * manager's panels, singleton state, stored preferences and the loaded scene index. Scene 1 is the
 * menu, and mission n is scene n + 2, so mission 1 is scene 3. Timing rules are bracketed by one
 * wait just before the expected moment and one just after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// One test for each job of DESIGN.md, played through the example's scenes and commands.
public class JobTests
{
    [Fact]
    public void StartShowsTheSplashThenTheMenu()
    {
        // The splash must still show at 3.9 seconds and be gone by 4.1, so its length lies between
        // those two times.
        Start("wait 3.9");
        Assert.True(Gui.startObj.activeSelf);
        Type("wait 0.2");
        Assert.False(Gui.startObj.activeSelf);
        Assert.True(Gui.mainMenuObj.activeSelf);
    }

    [Fact]
    public void NewGameStartsMissionOneWithTwoKitsAndItsInstructions()
    {
        Start("wait 4.1", "click OnPlayBtn", "wait 1");
        // Scene 3 is mission 1.
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(Gui.instructions.activeSelf);
        Assert.Equal("Shoot the guards at the entry gate & Enter the base", Gui.Instructiontext.text);
        // A new game begins with two kits, and the second kit icon is shown.
        Assert.Equal(2, energymenager.Instance.HealthKits);
        Assert.True(Gui.Health2.activeSelf);
        Type("click InstructionsOff");
        Assert.False(Gui.instructions.activeSelf);
        Assert.True(Gui.Isplaying);
    }

    [Fact]
    public void EscapePausesAndFreezesTimeAndResumeGoesOn()
    {
        Mission("key Escape");
        Assert.True(Gui.pauseObj.activeSelf);
        // Pause freezes the clock with a timeScale of 0, and resume sets it back to 1.
        Assert.Equal(0, Time.timeScale);
        Type("click OnResume");
        Assert.False(Gui.pauseObj.activeSelf);
        Assert.True(Gui.gameHUDObj.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void OptionsStoreTiltOrTouchAndGoBack()
    {
        Start("wait 4.1", "click OnOptions");
        Assert.True(Gui.OptionsObj.activeSelf);
        Assert.True(Gui.TouchButton.activeSelf);
        Type("click OnTilt", "click BackTOMenu");
        // Choosing tilt stores 0 under Controls, and the options panel shows the tilt button when
        // it is reopened.
        Assert.Equal(0, PlayerPrefs.GetInt("Controls"));
        Assert.True(Gui.mainMenuObj.activeSelf);
        Assert.False(Gui.OptionsObj.activeSelf);
        Type("click OnOptions");
        Assert.True(Gui.TiltButton.activeSelf);
        // BackinGame leads to the HUD, not to the menu.
        Type("click BackinGame");
        Assert.True(Gui.gameHUDObj.activeSelf);
        // Opened from the pause panel, Escape goes back to it.
        Mission("key Escape", "click OnOptions", "key Escape");
        Assert.True(Gui.pauseObj.activeSelf);
        Assert.False(Gui.mainMenuObj.activeSelf);
    }

    [Fact]
    public void SaveStoresTheNextMissionInASlot()
    {
        Mission("key Escape", "click OnSavePanel");
        Assert.True(Gui.SAvepanel.activeSelf);
        Type("click SaveSlot2");
        // Saving in mission 1 (scene 3) stores scene 4, the next mission. The label subtracts two,
        // so 4 - 2 gives Mission 2.
        Assert.Equal(4, PlayerPrefs.GetInt("Slot2"));
        Assert.Equal("Mission 2", Gui.SaveSlot2txt.text);
        Type("click BackFromSAve");
        Assert.False(Gui.SAvepanel.activeSelf);
    }

    [Fact]
    public void LoadShowsTheSavedSlotsAndLoadsOne()
    {
        Start("wait 4.1");
        // The slot is written before the panel opens, and the label still reflects it: 7 - 2 gives
        // Mission 5.
        PlayerPrefs.SetInt("Slot3", 7);
        Type("click OnloadPanel");
        Assert.True(Gui.LoadObj.activeSelf);
        Assert.Equal("Mission 5", Gui.LoadSlot3txt.text);
        Type("click LoadSlot3");
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void AHealthKitRestoresEnergyUpToTheFull()
    {
        // Two idle seconds in a mission drain energy from 100 to 80.
        Mission("wait 2");
        Assert.Equal(80, energymenager.Instance.playerenergy);
        Type("click UseHealth");
        Assert.Equal(100, energymenager.Instance.playerenergy);
        Assert.Equal(1, energymenager.Instance.HealthKits);
        Assert.False(Gui.Health2.activeSelf);
        Assert.Equal("100%", Gui.HealthPercentage.text);
        // At full energy a second kit is refused. The count stays at 1, a message shows, and the
        // message is gone within 2.1 seconds.
        Type("click UseHealth");
        Assert.True(Gui.HealthFullMsg.activeSelf);
        Assert.Equal(1, energymenager.Instance.HealthKits);
        Type("wait 2.1");
        Assert.False(Gui.HealthFullMsg.activeSelf);
    }

    [Fact]
    public void ASoldierThatSeesThePlayerShootsAndTheMarkerShowsItsSide()
    {
        // Two seconds after this shot, energy is 90 and Soldier1's state is 2. The left marker
        // shows and clears within 0.6 seconds.
        Mission("aim Soldier2", "click onShoot", "wait 2");
        Assert.Equal(90, energymenager.Instance.playerenergy);
        Assert.Equal(2, Animation("Soldier1"));
        Assert.True(Gui.left.activeSelf);
        Assert.False(Gui.right.activeSelf);
        Type("wait 0.6");
        Assert.False(Gui.left.activeSelf);
        // The same with the player's camera under a rig that stands elsewhere.
        Mission();
        // Parenting the camera under a rig at z = -5 makes its world position differ from its
        // local one, and the outcome must still be 90.
        GameObject rig = new GameObject("Rig");
        rig.transform.position = new Vector3(0, 0, -5);
        GameObject.FindGameObjectWithTag("Player").transform.parent = rig.transform;
        Type("aim Soldier2", "click onShoot", "wait 2");
        Assert.Equal(90, energymenager.Instance.playerenergy);
    }

    [Fact]
    public void ThePlayerHitsWhatHeAimsAtAndSwitchesGuns()
    {
        // A hit sets the target's state to 3, leaves Soldier2 at 0 and leaves two enemies counted.
        Mission("aim Soldier1", "click onShoot");
        Assert.Equal(3, Animation("Soldier1"));
        Assert.Equal(0, Animation("Soldier2"));
        Assert.Equal(2, levelManager.Instance.enemiesNum);
        GameObject[] guns = GunHanddle.instance.guns;
        // GunSwitch toggles between the first two guns, back and forth.
        Type("click GunSwitch");
        Assert.False(guns[0].activeSelf);
        Assert.True(guns[1].activeSelf);
        Type("click GunSwitch");
        Assert.True(guns[0].activeSelf);
    }

    [Fact]
    public void TheLastSoldierKilledCompletesTheMission()
    {
        // One kit is spent first, so the stored Kits value shows the remainder: 2 - 1 = 1.
        Mission("wait 2", "click UseHealth");
        Type(KillAllSoldiers);
        Assert.True(Gui.MissioncompleteObj.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // UnlockedLevels becomes 4, the scene of the next mission.
        Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(1, PlayerPrefs.GetInt("Kits"));
        Type("click NextMission");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void AShotCivilianBleedsDiesAndEndsTheGame()
    {
        Mission("aim Civilian", "click onShoot");
        Assert.True(Crowd.Instance.blood.activeSelf);
        Assert.Equal(3, Animation("Civilian", "CrowdState"));
        // Game over follows the shot after between 2.4 and 2.6 seconds.
        Type("wait 2.4");
        Assert.False(Gui.gameOverObj.activeSelf);
        Type("wait 0.2");
        Assert.True(Gui.gameOverObj.activeSelf);
    }

    [Fact]
    public void AtZeroEnergyTheGameIsOverAndRestartReloads()
    {
        // At 9 seconds the third sound is playing, and the game over at 10 seconds stops it.
        Mission("wait 9");
        Assert.True(SoundManager.Instance.s1[2].isPlaying);
        // The request count is read just before the end, so exactly one request is tied to the
        // game over.
        int ads = AdsManager.Instance.Requests;
        Type("wait 1");
        Assert.True(Gui.meKilled);
        Assert.True(Gui.gameOverObj.activeSelf);
        Assert.False(SoundManager.Instance.s1[2].isPlaying);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(ads + 1, AdsManager.Instance.Requests);
        // Restart reloads scene 3 with energy back at 100.
        Type("click OnRestart", "wait 0.1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(100, energymenager.Instance.playerenergy);
        Assert.True(Gui.gameHUDObj.activeSelf);
    }

    [Fact]
    public void ZoomNarrowsTheViewAndGameOverResetsIt()
    {
        // Zoom level 1 gives a 10-degree view, and the game over ten seconds later restores 60
        // degrees.
        Mission("click ZoomManagerOn", "wait 0.6", "zoom 1");
        Camera view = GameObject.FindGameObjectWithTag("Player").GetComponent<Camera>();
        Assert.True(Gui.zoomManager.activeSelf);
        Assert.Equal(10, view.fieldOfView, 3);
        Type("wait 10");
        Assert.True(Gui.gameOverObj.activeSelf);
        Assert.Equal(60, view.fieldOfView, 3);
    }

    [Fact]
    public void EscapeInTheMenuAsksToQuitAndAgainGoesBack()
    {
        // Quitting in game loads scene 1, the menu.
        Mission("click OnQuitInGame", "wait 4.1");
        Assert.Equal(1, Application.loadedLevel);
        int ads = AdsManager.Instance.Requests;
        Type("key Escape");
        Assert.True(Gui.quitObj.activeSelf);
        // Opening the quit prompt adds one ad request. A second Escape closes the prompt and
        // returns to the menu.
        Assert.Equal(ads + 1, AdsManager.Instance.Requests);
        Type("key Escape");
        Assert.False(Gui.quitObj.activeSelf);
        Assert.True(Gui.mainMenuObj.activeSelf);
        Type("click OnQuit");
        // OnQuit sets the engine's quit flag.
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void LinksOpenStorePagesAndShare()
    {
        Start("wait 4.1");
        // Links report through the console, so its output is captured here. The finally block puts
        // the previous writer back even if a click throws.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            Type("click MoreApps", "click Game1", "click Game2", "click share", "click OnPlay");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Example%20Studio", printed.ToString());
        Assert.Contains("details?id=com.examplestudio.game.warrior.fire.kill.free", printed.ToString());
        Assert.Contains("details?id=com.examplestudio.sniper.killshot.boss.free", printed.ToString());
        Assert.Contains("Share: Modern Frontline U.S Commando", printed.ToString());
        Assert.Contains("Cross-promotion hidden", printed.ToString());
    }

    [Fact]
    public void TheMenuRequestsAnInterstitialAfterThreeSecondsAndShowAdAnother()
    {
        Start();
        int ads = AdsManager.Instance.Requests;
        // The interstitial request fires between 2.9 and 3.1 seconds after the menu loads, and
        // ShowAd adds one more.
        Type("wait 2.9");
        Assert.Equal(ads, AdsManager.Instance.Requests);
        Type("wait 0.2");
        Assert.Equal(ads + 1, AdsManager.Instance.Requests);
        Type("click ShowAd");
        Assert.Equal(ads + 2, AdsManager.Instance.Requests);
    }

    [Fact]
    public void TheNoAdsButtonPulsesWhileShownAndIsResetWhenHidden()
    {
        Start("wait 4.1");
        Transform button = GameObject.Find("NoAdsButton").transform;
        List<float> scales = new List<float>();
        // Over 120 frames the scale peaks between 1.1 and 1.15 and dips between 0.85 and 0.9.
        // Opening options hides the button and sets its scale back to exactly 1.
        for (int frame = 0; frame < 120; frame++)
        {
            Engine.Frame();
            scales.Add(button.localScale.x);
        }
        Assert.InRange(scales.Max(), 1.1f, 1.15f);
        Assert.InRange(scales.Min(), 0.85f, 0.9f);
        Type("click OnOptions");
        Assert.Equal(1f, button.localScale.x);
    }
}
