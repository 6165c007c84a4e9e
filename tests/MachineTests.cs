/*
 * Exercises the machines and world objects of level scenes: the crane, drill, jacks, trigger
 * zones, unloading, the vehicle swap, vehicle effects, moving scenery, screenshot sharing and ads.
 * Each test starts a level and runs a script of clicks, waits, slider moves, drives, messages and
 * touch or part events between named objects. It then checks whether objects are shown, their
 * transforms and component state, and the recorded Output. Output also catches effects with no
 * scene object behind them, such as gizmo lines, phone share calls and ad lines.
 */
using System.IO;
using EngineHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MachineTests : GameTest
{
    [Fact]
    public void CranePicksABlockAtThePickZoneAndDropsItAtTheRiver()
    {
        StartLevel(3);
        Assert.True(Find("CraneCam1").activeSelf);
        // With the hook away from the pick zone, Pick leaves Lvl3Block1 in place, and at the river
        // Drop stays hidden because nothing hangs yet.
        Play("click Pick");
        Assert.True(Find("Lvl3Block1").activeSelf);
        Play("touch Hook River");
        Assert.False(Find("Drop").activeSelf);
        // Only after the hook leaves the river and touches PickZone does Pick swap the block for
        // HangingBlock, switch to CraneCam2 and hide Pick.
        Play("part Hook River", "touch Hook PickZone", "click Pick");
        Assert.False(Find("Lvl3Block1").activeSelf);
        Assert.True(Find("HangingBlock").activeInHierarchy);
        Assert.True(Find("CraneCam2").activeSelf);
        Assert.False(Find("Pick").activeSelf);
        Play("part Hook PickZone", "touch Hook River", "click Drop");
        Assert.True(Find("PlacedBlock1").activeSelf);
        Assert.False(Find("HangingBlock").activeSelf);
        Assert.False(Find("Drop").activeSelf);
    }

    [Fact]
    public void CraneArmsFollowTheirSlidersAndTheCraneTurnsWithItsMotor()
    {
        StartLevel(3);
        // The expected joint angles go through Quaternion.Euler(...).eulerAngles so they take the
        // same 0–360 form in which the joints' angles read back; ArmSlider1 at 0.55 must give 339
        // degrees on x.
        Play("slide ArmSlider1 0.55", "slide ArmSlider2 0.33", "slide ArmSlider3 1", "click TurnRight", "wait 1");
        Assert.Equal(339f, Find("ArmJoint1").transform.localEulerAngles.x, 2);
        Assert.Equal(Quaternion.Euler(-174, -1260, -1260).eulerAngles, Find("ArmJoint2").transform.localEulerAngles);
        Assert.Equal(Quaternion.Euler(-155, 0, 0).eulerAngles, Find("ArmJoint3").transform.localEulerAngles);
        // One second of TurnRight leaves the crane top at 10 degrees, within one decimal, with its
        // motor sound on.
        Assert.Equal(10f, Find("CraneTop").transform.eulerAngles.y, 1);
        Assert.True(Get<AudioSource>("CraneMotor").isPlaying);
        Assert.DoesNotContain("canvas RCCCanvas", Screen);
        // load must stop the turning and the motor (the top stays at 10), then bring up Machine
        // and the driving canvas with Boost in place of the crane canvas.
        Play("send CraneLoader load", "wait 1");
        Assert.Equal(10f, Find("CraneTop").transform.eulerAngles.y, 1);
        Assert.False(Get<AudioSource>("CraneMotor").isPlaying);
        Assert.True(Find("Machine").activeSelf);
        Assert.DoesNotContain("canvas CraneCanvas", Screen);
        Assert.Contains("canvas RCCCanvas", Screen);
        Assert.Contains("button Boost", Screen);
    }

    [Fact]
    public void DrillBarFollowsTheDrillingAndHidesSevenSecondsAfterItIsFull()
    {
        StartLevel(2);
        // Half full at 4.5 s means the bar fills in about 9 s, and it is full by 9.5 s. Seven
        // seconds after full puts the hide near 16 s, between the 15 s check (still shown) and the
        // 16 s check (hidden).
        Play("touch Tractor Rock2", "wait 4.5");
        Assert.Equal(0.5f, Get<Slider>("DrillBar").value);
        Play("wait 5");
        Assert.Equal(1f, Get<Slider>("DrillBar").value);
        Play("wait 5.5");
        Assert.True(Find("DrillBar").activeSelf);
        Play("wait 1");
        Assert.False(Find("DrillBar").activeSelf);
    }

    [Fact]
    public void JacksPlayTheirStepsAndTheBridgeDeckComesBack()
    {
        StartLevel(1);
        // Each jack point hides BridgeDeck while the jack works and brings it back about 2 s later
        // with the raised parts. Anim and jeckof then run Take 001 backwards at speed −1, and
        // jeckoff is set once that ends.
        Play("touch Jack JackPoint");
        Assert.False(Find("BridgeDeck").activeSelf);
        Assert.True(Get<Animator>("Jack").GetBool("jeckani"));
        Play("wait 2.1");
        Assert.True(Find("BridgeDeck").activeSelf);
        Assert.True(Find("JackUp").activeSelf);
        Assert.True(Find("JackBlock").activeSelf);
        Play("touch Jack JackPoint2");
        Assert.False(Find("JackPoint2").activeSelf);
        Assert.True(Find("JackUp2").activeSelf);
        Assert.False(Find("BridgeDeck").activeSelf);
        Play("wait 2.1", "send Jack Anim", "send Jack jeckof", "wait 1");
        Assert.True(Find("BridgeDeck").activeSelf);
        Assert.True(Get<Animation>("Jack").isPlaying);
        Assert.Equal(-1f, Get<Animation>("Jack")["Take 001"].speed);
        Play("wait 1.1");
        Assert.False(Get<Animation>("Jack").isPlaying);
        Assert.True(Get<Animator>("Jack").GetBool("jeckoff"));
    }

    [Fact]
    public void WorldTriggersOpenRoadsDoorsAndEffects()
    {
        StartLevel(1);
        // Every zone is touched before anything is checked, so the asserts see their combined
        // effect. Leaving LoadTrigger must make all its colliders solid, and WheatTrigger must
        // sink Wheat to y −4 and Wheat2 to y −5.
        foreach (string zone in new[] { "RoadTrigger", "RoadTrigger1", "RoadTrigger2", "CoalTrigger", "CoalTrigger1", "CoalTrigger2", "WheatTrigger", "HallTrigger",
            "RockFallTrigger", "LoadTrigger", "RestrictTrigger", "AutoDoor", "ColorPad", "WaterZone", "SprayZone" })
            Play("touch Tractor " + zone);
        Play("click DoorButton", "part Tractor LoadTrigger", "part Tractor WaterZone", "wait 1.1");
        foreach (string shown in new[] { "RoadPiece1", "RoadPiece2", "RoadMaterial", "RoadFall", "CoalFall", "FallingRock", "Section1", "Stretch1", "SprayEffect" })
            Assert.True(Find(shown).activeSelf, shown);
        foreach (string hidden in new[] { "Gate", "RockFallTrigger", "DoorButton", "WaterEffect", "Section2" })
            Assert.False(Find(hidden).activeSelf, hidden);
        // Each coal body's first material must be named Black after the coal triggers.
        foreach (string coal in new[] { "CoalBody", "CoalBody1", "CoalBody2" })
            Assert.Equal("Black", Get<Renderer>(coal).materials[0].name);
        Assert.Equal(-4f, Find("Wheat").transform.position.y);
        Assert.Equal(-5f, Find("Wheat2").transform.position.y);
        Assert.True(Get<Animator>("AutoDoor").enabled);
        Assert.True(Get<Animator>("Door").enabled);
        Assert.False(Get<BoxCollider>("Door").enabled);
        Assert.Equal(0.6f, Get<Renderer>("ColorPad").material.color.g);
        Assert.All(Find("LoadTrigger").GetComponents<BoxCollider>(), c => Assert.False(c.isTrigger));
    }

    [Fact]
    public void UnloadedBlocksCountUpAndWrapAfterFour()
    {
        StartLevel(1);
        // Three cargos in give 3. Cargo1 leaving and coming back is a fourth arrival, and that
        // wraps the count to 0.
        Play("touch Cargo1 UnloadZone", "touch Cargo2 UnloadZone", "touch Cargo3 UnloadZone", "wait 0.1");
        Assert.Equal(3, unloadblocks.unloaded);
        Play("part Cargo1 UnloadZone", "touch Cargo1 UnloadZone", "wait 0.1");
        Assert.Equal(0, unloadblocks.unloaded);
    }

    [Fact]
    public void StayingOnTheParkingSwapsTheVehicle()
    {
        StartLevel(9);
        Play("touch Trailer Parking", "wait 4.9");
        // This uses the object's bool conversion, false once it is destroyed as in Unity. The
        // worker must last 4.9 s on the parking and be gone by 5.1 s.
        Assert.True(Find("Worker"));
        Play("wait 0.2");
        Assert.Null(Find("Worker"));
        Assert.True(Find("Car1").activeSelf);
        // The swap must put Car1 at a set spot and hide Parking; driving at 36 then gives a speed
        // of 36 within one decimal.
        Assert.Equal(new Vector3(505.3f, 3.16f, 317.31f), Find("Car1").transform.position);
        Assert.False(Find("Parking").activeSelf);
        Play("drive 36", "wait 1");
        Assert.Equal(36f, Get<RCC_CarControllerV3>("Car1").speed, 1);
    }

    [Fact]
    public void VehicleEffectsFollowSpeedAndButtons()
    {
        StartLevel(1);
        // At speed 1.5 the sound pitch is 0.7 and Blend 0.3 with no dust; dust shows only at speed
        // 10.
        Play("drive 1.5", "wait 0.1");
        Assert.Equal(0.7f, Get<AudioSource>("HarvesterSound").pitch);
        Assert.Equal(0.3f, Get<Animator>("Tractor").GetFloat("Blend"), 3);
        Assert.False(Find("Dust").activeSelf);
        Play("drive 10", "wait 0.1");
        Assert.True(Find("Dust").activeSelf);
        // Boost must set the speed to 50 and show BoostShow, Nitro turn on the nos particles and
        // Rain leave the rain and splash off. The boost slider is then expected at 0.01.
        Play("click Boost", "click Nitro", "click Rain", "touch Tractor NosWall");
        Assert.Equal(50f, Get<Rigidbody>("Tractor").velocity.magnitude, 2);
        Assert.True(Find("BoostShow").activeSelf);
        Assert.True(Get<ParticleSystem>("Nos").enableEmission);
        Assert.False(Get<ParticleSystem>("RainDrops").enableEmission);
        Assert.False(Get<ParticleSystem>("Splash").enableEmission);
        Assert.Equal(0.01f, Get<Slider>("BoostSlider").value);
        // After NitroOff, stop and 5.1 s, the boost effects are off, Blend reads −1.5 and the
        // trail sits on its source. The blinker renderer must change state within the next 0.5 s.
        Play("click NitroOff", "send Tractor stop", "wait 5.1");
        Assert.False(Find("BoostShow").activeSelf);
        Assert.False(Get<ParticleSystem>("Nos").enableEmission);
        Assert.Equal(-1.5f, Get<Animator>("Tractor").GetFloat("Blend"));
        Assert.Equal(90f, Find("WheelCover").transform.eulerAngles.z, 3);
        Assert.Equal(Find("TrailSource").transform.position, Find("Trail").transform.position);
        bool shown = Get<Renderer>("Blinker").enabled;
        Play("wait 0.5");
        Assert.NotEqual(shown, Get<Renderer>("Blinker").enabled);
    }

    [Fact]
    public void SceneryMovesMissilesFlyAndThePathDrawsItsLines()
    {
        StartLevel(1);
        Vector3 heli = Find("Helicopter").transform.position;
        // By 2.1 s the helicopter has moved and a clone of each missile is flying at its set x and
        // past its start z.
        Play("wait 2.1");
        Assert.NotEqual(heli, Find("Helicopter").transform.position);
        GameObject missile = Find("Missile(Clone)");
        Assert.Equal(-10.7f, missile.transform.position.x);
        Assert.True(missile.transform.position.z > 480.4f);
        GameObject missile2 = Find("Missile2(Clone)");
        Assert.True(missile2.transform.position.z > 48.4f);
        // The first clones must be destroyed within 5 s while a new Missile(Clone) exists, so
        // missiles keep spawning.
        Play("wait 5");
        Assert.False(missile);
        Assert.False(missile2);
        Assert.True(Find("Missile(Clone)"));
        Play("send Path OnDrawGizmos");
        // The line from the origin to (0, 0, 10) must not be drawn, only the later segment.
        Assert.Contains("gizmo line (0.00, 0.00, 10.00) -> (0.00, 0.00, 20.00)", Output);
        Assert.DoesNotContain("(0.00, 0.00, 0.00) -> (0.00, 0.00, 10.00)", Output);
    }

    [Fact]
    public void ShareWritesTheScreenAsAPngAndAsksThePhoneToSendIt()
    {
        StartLevel(1);
        // Share comes from the fail screen reached through GameEnd. Only the first bytes and a
        // fixed header slice of the saved file are compared, which fixes its format without
        // comparing pixels.
        Play("touch Tractor GameEnd", "wait 1.1", "click Share", "wait 0.1");
        byte[] png = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "Renlano", "GamePromo.png"));
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
        Assert.Equal(new byte[] { 0, 0, 5, 0, 0, 0, 2, 208 }, png[16..24]);
        // The share request shows up only as output lines for the subject extra and the
        // startActivity call, and the Promo object is hidden afterwards.
        Assert.Contains("putExtra(EXTRA_SUBJECT, Real car parking simulator 3d)", Output);
        Assert.Contains("currentActivity.startActivity(android.content.Intent)", Output);
        Assert.False(Find("Promo").activeSelf);
    }

    [Fact]
    public void AdsShowThroughTheMenuPauseAndEndScreens()
    {
        Open(1);
        // The menu shows a medium rectangle banner at top right, a level shows a plain banner
        // there, and failing through GameEnd shows an interstitial by 1.7 s.
        Assert.Contains("ad: banner defaultBanner shown (MediumRectangle, TOP_RIGHT)", Output);
        StartLevel(1);
        Assert.Contains("ad: banner defaultBanner shown (Banner, TOP_RIGHT)", Output);
        Play("touch Tractor GameEnd", "wait 1.7");
        Assert.Contains("ad: heyzap interstitial shown", Output);
    }

    [Fact]
    public void NoAdShowsOnceAdsAreUnlocked()
    {
        // With ADSUNLOCK at 1, no line containing "shown" may appear through the menu, pause, fail
        // screen and return home.
        Saved("ADSUNLOCK", 1);
        Open(1);
        StartLevel(1);
        Play("click Pause", "wait 0.1", "click Resume", "touch Tractor GameEnd", "wait 2", "click EndHome", "wait 0.1");
        Assert.DoesNotContain("shown", Output);
    }
}
