/*
 * Checks how a level ends: a fail from the fourth obstacle hit, an end zone, the timer running out
 * or cargo leaving its zone; a win with stars set by the time left; the limits on level advance;
 * and the continue, pause, replay and quit screens. Each test starts a level, runs a Play script
 * and checks the end canvas images, the star images, Time.timeScale and preferences such as
 * LevelNumber and L<n>Star.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OutcomeTests : GameTest
{
    [Fact]
    public void TheFourthHitOfAnObjectFailsTheLevel()
    {
        StartLevel(1);
        // Three hits and 3 s bring no end canvas. The fourth fails the level even though all ten
        // blocks are then taken out, so LevelNumber stays 1 and the mobile controls are hidden.
        Play("touch Tractor Obstacle", "touch Tractor Obstacle", "touch Tractor Obstacle", "wait 3");
        Assert.DoesNotContain("canvas EndCanvas", Screen);
        Play("touch Tractor Obstacle");
        TakeOut(1, 10);
        Play("wait 2.1");
        Assert.Contains("image Failed", Screen);
        Assert.False(Find("SuccessPanel").activeSelf);
        Assert.DoesNotContain("canvas MobileCanvas", Screen);
        Assert.Equal(1, Pref("LevelNumber"));
    }

    [Theory]
    [InlineData("GameEnd")]
    [InlineData("WaterEnd")]
    public void EndZonesFailTheLevel(string zone)
    {
        StartLevel(1);
        // Each zone runs as its own case, and failing there must also mute: volume 0 and
        // SoundOnOff 0.
        Play("touch Tractor " + zone, "wait 1.1");
        Assert.Contains("image Failed", Screen);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, Pref("SoundOnOff"));
    }

    [Fact]
    public void RunningOutOfTimeTakesTheStarsAndFailsTheLevel()
    {
        StartLevel(1);
        // The clock starts at 300 s. At 271 s (29 s left) the third star is gone but not the
        // second, at 286 s (14 s left) the second is gone with no end yet, and by 301 s the level
        // has failed.
        Play("wait 271");
        Assert.False(Get<Image>("Star3").enabled);
        Assert.True(Get<Image>("Star2").enabled);
        Play("wait 15");
        Assert.False(Get<Image>("Star2").enabled);
        Assert.DoesNotContain("canvas EndCanvas", Screen);
        Play("wait 15");
        Assert.Contains("image Failed", Screen);
    }

    [Fact]
    public void StarsFollowTheTimeLeftAtTheWin()
    {
        StartLevel(4);
        // Stars follow the seconds left at the touch: 300 and 51 left give 3, 26 left gives 2 and
        // 12 left gives 1, matching the thresholds above. The 5.6 s wait lets the win be saved,
        // and level 10's win sets LevelNumber to 11.
        Play("touch Lvl4Block RoadEnd", "wait 5.6");
        Assert.Equal(3, Pref("L4Star"));

        StartLevel(5);
        Play("wait 249", "touch Lvl4Block RoadEnd", "wait 5.6");
        Assert.Equal(3, Pref("L5Star"));

        StartLevel(11);
        Play("wait 288", "touch Lvl4Block RoadEnd", "wait 5.6");
        Assert.Equal(1, Pref("L11Star"));

        StartLevel(10);
        Play("wait 274", "touch Lvl4Block RoadEnd", "wait 5.6");
        Assert.Equal(2, Pref("L10Star"));
        Assert.Equal(11, Pref("LevelNumber"));
    }

    [Fact]
    public void WinsAdvanceTheLevelUpToTwentyFour()
    {
        StartLevel(23);
        // Winning level 23 moves LevelNumber to 24, and winning 24 keeps it at 24 while still
        // giving stars and the Complete image.
        Play("touch Lvl4Block RoadEnd", "wait 5.6");
        Assert.Equal(24, Pref("LevelNumber"));
        StartLevel(24);
        Play("touch Lvl4Block RoadEnd", "wait 10");
        Assert.Equal(24, Pref("LevelNumber"));
        Assert.Equal(3, Pref("L24Star"));
        Assert.Contains("image Complete", Screen);
    }

    [Fact]
    public void ParkingTheTrolleyWinsAndCapsTheLevelAtTwenty()
    {
        StartLevel(16);
        // The trolley win shows Complete and Next at once and sets timeScale to 0.0001. Level 16
        // moves LevelNumber to 17, but winning level 22 leaves it at 22.
        Play("touch Trolley Parking");
        Assert.Contains("image Complete", Screen);
        Assert.Contains("button Next", Screen);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(17, Pref("LevelNumber"));
        StartLevel(22);
        Play("touch Trolley Parking");
        Assert.Equal(22, Pref("LevelNumber"));
    }

    [Fact]
    public void CargoLeavingItsZoneFailsTheLevel()
    {
        StartLevel(1);
        // The fail must come between 4.0 and 4.2 s after the cargo leaves CargoZone.
        Play("wait 0.1", "part Cargo1 CargoZone", "wait 3.9");
        Assert.DoesNotContain("canvas EndCanvas", Screen);
        Play("wait 0.2");
        Assert.Contains("image Failed", Screen);
    }

    [Fact]
    public void ContinueAfterAFailPutsTheVehicleBackAtTheCheckpoint()
    {
        StartLevel(1);
        // The checkpoint is passed before driving off at speed 30, so Continue must return the
        // tractor to the checkpoint spot and not to where it failed.
        Play("touch Tractor Checkpoint", "part Tractor Checkpoint", "drive 30", "wait 2", "drive 0");
        Play("touch Tractor GameEnd", "wait 1.1", "click Continue");
        Assert.Contains("ad: video rewardedVideo shown", Output);
        Play("wait 0.1");
        Assert.Equal(new Vector3(-470f, -2.14f, -431.6f), Find("Tractor").transform.position);
        // After Continue the clock is back near a full 05:00 in spite of the seconds spent. The
        // third star returns and the obstacle hit count restarts, so three more hits don't end the
        // level.
        Assert.Equal("04:59", Text("Timer"));
        Assert.DoesNotContain("canvas EndCanvas", Screen);
        Assert.True(Get<Image>("Star3").enabled);
        Assert.Equal(0, Pref("SoundOnOff"));
        Play("touch Tractor Obstacle", "touch Tractor Obstacle", "touch Tractor Obstacle", "wait 3");
        Assert.DoesNotContain("canvas EndCanvas", Screen);
    }

    [Fact]
    public void PauseNearlyStopsTimeAndResumeAndRestartGoOn()
    {
        StartLevel(1);
        // Pause sets timeScale to 0.000001, smaller than the 0.0001 a win uses, and shows a video
        // ad line. Settings on the pause canvas opens SettingPanel2.
        Play("click Pause", "wait 0.1");
        Assert.Contains("canvas PauseCanvas", Screen);
        Assert.Equal(0.000001f, Time.timeScale);
        Assert.Contains("ad: video shown", Output);
        Play("click Settings");
        Assert.True(Find("SettingPanel2").activeSelf);
        Play("click Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain("canvas PauseCanvas", Screen);
        // Restart reloads the level to its instruction panel with a fresh 05:00 clock.
        Play("wait 2", "click Pause", "click Restart", "wait 0.1");
        Assert.True(Find("Instruction1").activeSelf);
        Assert.Equal("05:00", Text("Timer"));
    }

    [Fact]
    public void EndScreenButtonsReplayGoToTheListOrTheMainMenu()
    {
        StartLevel(4);
        // After a win, Replay must reopen level 4 with LevelNumber 4, and Next goes to the menu
        // scene with the level list showing Level5.
        Play("touch Lvl4Block RoadEnd", "wait 10", "click Replay", "wait 0.1");
        Assert.Equal(4, Pref("LevelNumber"));
        Assert.True(Find("Level4").activeSelf);

        Play("click Start", "touch Lvl4Block RoadEnd", "wait 10", "click Next", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("button Level5", Screen);

        StartLevel(1);
        // EndHome from the fail screen shows an interstitial line and then opens scene 0, the
        // loading scene, not the menu.
        Play("touch Tractor GameEnd", "wait 1.1", "click EndHome");
        Assert.Contains("ad: admob interstitial shown", Output);
        Play("wait 0.1");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void QuittingFromThePauseGoesToTheMenuOrStays()
    {
        StartLevel(1);
        // No on the pause quit prompt restores timeScale to 1, and Yes opens the menu scene.
        Play("click Pause", "wait 0.1", "click No");
        Assert.Equal(1f, Time.timeScale);
        Play("click Yes", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
    }
}
