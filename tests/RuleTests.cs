/*
 * Checks the smaller rules that the jobs rest on: kit counting, the last soldier's change after a
 * long wait, the civilian's path and fall, the end of the mission list, empty save slots and the
 * no-ads preference. Each test starts fresh through the Play helpers and reads singletons,
 * animator integers and stored preferences.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules that the jobs rest on.
public class RuleTests
{
    [Fact]
    public void KitIconsGoOneByOneAndWithoutKitsAMessageShows()
    {
        // Energy drains from 100 to 80 in two seconds and each kit restores it. Two such cycles
        // spend both kits and hide the first icon.
        Mission("wait 2", "click UseHealth", "wait 2", "click UseHealth");
        Assert.False(Gui.Health1.activeSelf);
        Assert.Equal(0, energymenager.Instance.HealthKits);
        // A third use with no kits left leaves energy at 80 and shows the prompt to get an energy
        // pack.
        Type("wait 2", "click UseHealth");
        Assert.Equal(80, energymenager.Instance.playerenergy);
        Assert.True(Gui.GetEnergyPack.activeSelf);
    }

    [Fact]
    public void ASoldierBlockedSevenTimesInARowWalksAndStopsLooking()
    {
        // With two soldiers dead, the third is still in state 0 at 13.5 seconds. By 14.1 it is in
        // state 1 and its sight check is disabled.
        Mission("aim Soldier1", "click onShoot", "aim Soldier2", "click onShoot", "wait 13.5");
        Assert.Equal(0, Animation("Soldier3"));
        Type("wait 0.6");
        Assert.Equal(1, Animation("Soldier3"));
        Assert.False(GameObject.Find("Soldier3Eyes").GetComponent<EnemyLineOfSight>().enabled);
    }

    [Fact]
    public void TheCivilianWalksItsWaypointsInOrderAndStopsAtTheLast()
    {
        Mission("aim Soldier1", "click onShoot", "aim Soldier2", "click onShoot");
        Crowd civilian = Crowd.Instance;
        GameObject[] points = { civilian.pointa, civilian.pointb, civilian.pointc, civilian.pointd };
        List<string> reached = new List<string>();
        // Over 1800 frames the civilian counts as being at a point when within 1.5 units. A point
        // is recorded only when it differs from the last one, so lingering adds no duplicates.
        for (int frame = 0; frame < 60 * 30; frame++)
        {
            Engine.Frame();
            GameObject near = points.FirstOrDefault(p => (p.transform.position - civilian.transform.position).magnitude < 1.5f);
            if (near != null && reached.LastOrDefault() != near.name) reached.Add(near.name);
        }
        Assert.Equal(new[] { "PointA", "PointB", "PointC", "PointD" }, reached);
        Vector3 stop = civilian.transform.position;
        // Once the last point is reached, the civilian stays where it is.
        Type("wait 1");
        Assert.Equal(stop, civilian.transform.position);
    }

    [Fact]
    public void AShotRunningCivilianStopsWhereItDies()
    {
        Mission();
        // Running is started directly, so the shot lands on a moving civilian.
        Crowd.Instance.isRunning = true;
        Crowd.Instance.Running();
        Type("aim Civilian", "click onShoot");
        Vector3 fallen = Crowd.Instance.transform.position;
        Type("wait 1");
        Assert.Equal(fallen, Crowd.Instance.transform.position);
    }

    [Fact]
    public void AfterTheLastMissionComingSoonShows()
    {
        Start("wait 4.1");
        // Scene 12 is mission 10. Finishing it and clicking next keeps scene 12 and shows the
        // coming-soon panel.
        PlayerPrefs.SetInt("Slot5", 12);
        Type("click LoadSlot5", "wait 0.1");
        Type(KillAllSoldiers);
        Type("click NextMission");
        Assert.Equal(12, Application.loadedLevel);
        Assert.True(Gui.comingSoon.activeSelf);
    }

    [Fact]
    public void AnEmptySlotDoesNothingAndSlotOneKeepsItsSave()
    {
        // Slot 4 is empty after the reset, so clicking it keeps the menu and the load panel.
        Start("wait 4.1", "click OnloadPanel", "click LoadSlot4");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Gui.LoadObj.activeSelf);
        // After saving in mission 1 and quitting to the menu, slot 1 still holds 4.
        Type("click LoadSlot1", "wait 0.1", "click SaveSlot1", "click OnQuitInGame", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(4, PlayerPrefs.GetInt("Slot1"));
    }

    [Fact]
    public void TheNoAdsPurchaseStopsTheAdRequests()
    {
        Start("wait 4.1");
        // The flag is set after the menu has loaded, and it still blocks every request: ShowAd,
        // the quit prompt and the game over all leave the count unchanged.
        PlayerPrefs.SetInt("noads", 1);
        int ads = AdsManager.Instance.Requests;
        Type("click ShowAd", "key Escape");
        Assert.True(Gui.quitObj.activeSelf);
        Type("key Escape", "click OnPlayBtn", "wait 10.1");
        Assert.True(Gui.gameOverObj.activeSelf);
        Assert.Equal(ads, AdsManager.Instance.Requests);
    }
}
