/*
 * Drives the level scene through scripted steps (clicks, waits, touches and partings between named
 * objects, sent messages) and asserts on scene objects, on-screen text and saved preferences. Each
 * test opens or starts a level, then checks its layout, hints, barrier or one kind of win: blocks
 * carried out of a zone, plant markers passed, leaves cut or weeds pulled. A win shows as
 * SuccessPanel plus an L<n>Star preference, and progress shows as the Progress text, the percent
 * of targets done with the fraction dropped.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void LevelStartLaysOutItsSceneryVehiclesAndCameraAndWaitsForTheInstructions()
    {
        Saved("LevelNumber", 15);
        Open(2);
        Assert.True(Find("Environment2").activeSelf);
        Assert.False(Find("Environment1").activeSelf);
        // Level 15 is expected with Environment2 and Instruction3, so the scenery and instruction
        // shown are not numbered after the level itself.
        Assert.True(Find("Level15").activeSelf);
        Assert.True(Find("Instruction3").activeSelf);
        Assert.True(Find("Cutter").activeInHierarchy);
        Assert.Equal(new Vector3(110.554f, 5, 33.65f), Find("Worker").transform.position);
        Assert.True(Find("CameraPath2").activeSelf);
        Assert.True(Find("PickMarker").activeSelf);
        Assert.False(Find("DropMarker").activeSelf);
        // The camera path animator stays off until Start is clicked, so the instruction panel
        // holds the level before the camera moves.
        Assert.False(Find("CameraPath2").GetComponent<Animator>().enabled);
        Play("click Start");
        Assert.True(Find("CameraPath2").GetComponent<Animator>().enabled);
        Assert.False(Find("Instruction3").activeSelf);
        // For this level the camstnl message must not bring up the driving canvas; level 14 below
        // expects the opposite.
        Play("send Manage camstnl");
        Assert.DoesNotContain("canvas RCCCanvas", Screen);
        Play("send Manage stop");
        // stop sets timeScale to 0.0001, not 0.
        Assert.Equal(0.0001f, Time.timeScale);
    }

    [Fact]
    public void DrivingLevelsGetTheDrivingCanvasFromTheCameraAnimation()
    {
        Saved("LevelNumber", 14);
        Open(2);
        Assert.Equal(new Vector3(-386.47f, -2.14f, -429.44f), Find("Tractor").transform.localPosition);
        Assert.True(Find("Seeder").activeSelf);
        Play("click Start", "send Manage camstnl");
        Assert.Contains("canvas RCCCanvas", Screen);
        // Unlike level 15, where PickMarker starts shown, a driving level ends the camera move
        // with the pick marker hidden and the drop marker shown.
        Assert.False(Find("PickMarker").activeSelf);
        Assert.True(Find("DropMarker").activeSelf);
    }

    [Fact]
    public void HintsStayUntilGotItAndComeBackOnLevelThree()
    {
        // GotIt hides Hint2 on level 1 and it stays hidden on level 2, while level 3 is expected
        // to show it again.
        StartLevel(1);
        Play("wait 0.1", "click GotIt", "wait 0.1");
        Assert.False(Find("Hint2").activeSelf);
        StartLevel(2);
        Play("wait 0.1");
        Assert.False(Find("Hint2").activeSelf);
        StartLevel(3);
        Play("wait 0.1");
        Assert.True(Find("Hint2").activeSelf);
    }

    [Fact]
    public void TheFirstFrameOfLevelTwentyFourHidesTheControls()
    {
        StartLevel(24);
        // Only one short step is run, so the checks see the controls as the level's first frame
        // leaves them.
        Play("wait 0.1");
        Assert.DoesNotContain("canvas MobileCanvas", Screen);
        Assert.DoesNotContain("canvas RCCCanvas", Screen);
    }

    [Fact]
    public void EliminationLevelsMakeTheBarrierSolidOnItsSignal()
    {
        StartLevel(4);
        Play("wait 0.1", "send Barrier colll");
        // Index 1 takes the second BoxCollider, so Barrier must carry at least two; colll must
        // turn that one on as a solid collider.
        BoxCollider second = Find("Barrier").GetComponents<BoxCollider>()[1];
        Assert.True(second.enabled);
        Assert.False(second.isTrigger);
    }

    [Fact]
    public void BlocksTakenOutOfTheZoneWinLevelOne()
    {
        StartLevel(1);
        // Five of ten blocks out gives 5/10 = "50"; the rest, plus 1.1 s, wins, moves LevelNumber
        // from 1 to 2 and gives three stars, and the end screen with Complete follows 4 s later.
        TakeOut(1, 5);
        Play("wait 0.1");
        Assert.Equal("50", Text("Progress"));
        TakeOut(6, 10);
        Play("wait 1.1");
        Assert.True(Find("SuccessPanel").activeSelf);
        Assert.Equal(2, Pref("LevelNumber"));
        Assert.Equal(3, Pref("L1Star"));
        Play("wait 4");
        Assert.Contains("image Complete", Screen);
        Assert.DoesNotContain("image Failed", Screen);
    }

    [Fact]
    public void PassingThePlantMarkersPlantsAndWinsLevelTwo()
    {
        StartLevel(2);
        // One marker of twelve gives 1/12 ≈ 8.3, shown as "8"; the plant, its sound and the
        // progress appear only after the 1.1 s wait.
        Play("touch Tractor Marker1");
        Assert.True(Get<Animator>("Seeder").GetBool("plantput"));
        Play("wait 1.1");
        Assert.True(Find("Marker1Plant").activeSelf);
        Assert.True(Get<AudioSource>("PlantSound").isPlaying);
        Assert.Equal("8", Text("Progress"));
        for (int i = 2; i <= 12; i++) Play("touch Tractor Marker" + i);
        Play("wait 1.1");
        Assert.True(Find("SuccessPanel").activeSelf);
        Assert.Equal(3, Pref("L2Star"));
    }

    [Fact]
    public void CuttingTheLeavesWinsLevelThree()
    {
        StartLevel(3);
        float before = Find("Worker").transform.eulerAngles.y;
        // Pull then Cut arms the cutter. A touched leaf turns the worker, swaps its leaves for
        // particles, plays the sound by 2.1 s and clears its mark and sets pl by 4.1 s; one leaf
        // of five gives "20".
        Play("click Pull", "click Cut", "touch Cutter Leaf1");
        Assert.NotEqual(before, Find("Worker").transform.eulerAngles.y);
        Assert.False(Find("Leaf1Leaves").activeSelf);
        Assert.True(Find("Leaf1Particles").activeSelf);
        Play("wait 2.1");
        Assert.True(Get<AudioSource>("CutterSound").isPlaying);
        Play("wait 2");
        Assert.False(Find("Leaf1Mark").activeSelf);
        Assert.True(Get<Animator>("Cutter").GetBool("pl"));
        Assert.Equal("20", Text("Progress"));
        for (int i = 2; i <= 5; i++) Play("touch Cutter Leaf" + i, "wait 1");
        Play("wait 5");
        Assert.True(Find("SuccessPanel").activeSelf);
        Assert.Equal(3, Pref("L3Star"));
    }

    [Fact]
    public void PullingThePlantsWinsLevelSix()
    {
        StartLevel(6);
        // The pulled plant first appears held, then by 3 s is unparented with no constraints, so
        // it falls freely; one weed of five counts as "20" by 4 s.
        Play("touch Worker Weed1", "wait 1.1");
        Assert.False(Find("Weed1").activeSelf);
        GameObject pulled = Find("Pulled2");
        Assert.True(pulled.activeSelf);
        Play("wait 1.9");
        Assert.Null(pulled.transform.parent);
        Assert.Equal(RigidbodyConstraints.None, pulled.GetComponent<Rigidbody>().constraints);
        Play("wait 1");
        Assert.Equal("20", Text("Progress"));
        for (int i = 2; i <= 5; i++) Play("touch Worker Weed" + i, "wait 4");
        Play("wait 1");
        Assert.True(Find("SuccessPanel").activeSelf);
        Assert.Equal(3, Pref("L6Star"));
    }

    [Fact]
    public void EveryReplayOfAPullLevelCanBeWon()
    {
        StartLevel(6);
        // Seven rounds of replay must each reach SuccessPanel, so nothing left over from one play
        // may block the next; the round number goes into the failure message.
        for (int play = 1; play <= 7; play++)
        {
            for (int i = 1; i <= 5; i++) Play("touch Worker Weed" + i, "wait 3");
            Play("wait 2");
            Assert.True(Find("SuccessPanel").activeSelf, "play " + play);
            Play("wait 4", "click Replay", "wait 0.1", "click Start", "send Manage camstnl");
        }
    }

    [Fact]
    public void EachMarkerAndEachLeafCountsOnce()
    {
        StartLevel(8);
        // Touching, leaving and touching one marker again must count once: 18 markers go down only
        // to 17. Level 9 does the same with a leaf, leaving 7 of 8, and 1/8 = 12.5 shows as "12".
        Play("touch Worker Marker1", "part Worker Marker1", "touch Worker Marker1", "wait 0.1");
        Assert.Equal(17, planon.markersLeft);

        StartLevel(9);
        Play("touch Cutter Leaf1", "part Cutter Leaf1", "touch Cutter Leaf1", "wait 4.1");
        Assert.Equal(7, leafcut.leavesLeft);
        Assert.Equal("12", Text("Progress"));
    }
}
