/*
 * Covers the loading scene and the main menu scene: loading timing, moving between menu panels,
 * the quit dialog, settings and links, the vehicle panel fill, level selection and unlocks, and
 * the sound choice carried into a level and back. Host.Load or Open brings up a scene by build
 * index and Play runs clicks and waits. The checks read the Screen listing of shown canvases,
 * buttons, images and texts, plus Output, Application.loadedLevel and saved preferences.
 */
using EngineHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LoadingScreenFillsItsBarAndOpensTheMenuAfterFiveSeconds()
    {
        Host.Load(0);
        Play("wait 2.5");
        // About half at 2.5 s means a five-second fill. The loading scene must still be open then,
        // and the menu (index 1) must be open by 5.1 s.
        Assert.InRange(Get<Slider>("LoadingBar").value, 0.45f, 0.55f);
        Assert.Equal(0, Application.loadedLevel);
        Play("wait 2.6");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("button Play", Screen);
    }

    [Fact]
    public void MenuGoesFromPlayThroughTheVehicleToTheLevelListAndBack()
    {
        Open(1);
        // TruckBack leads back to the main buttons, but VehicleBack from the level list leaves
        // both the list and the main buttons hidden. LevelBack leads from the list to the main
        // buttons and resets LevelFill, which is full after a second.
        Play("click Play");
        Assert.DoesNotContain("button Play", Screen);
        Play("click TruckBack");
        Assert.Contains("button Play", Screen);
        Play("click Play", "click Select");
        Assert.Contains("button Level1", Screen);
        Play("click VehicleBack");
        Assert.DoesNotContain("button Level1", Screen);
        Assert.DoesNotContain("button Play", Screen);
        Play("click Select", "wait 1");
        Assert.Equal(1f, Get<Image>("LevelFill").fillAmount);
        Play("click LevelBack");
        Assert.DoesNotContain("button Level1", Screen);
        Assert.Contains("button Play", Screen);
        Assert.Equal(0f, Get<Image>("LevelFill").fillAmount);
    }

    [Fact]
    public void QuitDialogReturnsOnNoAndQuitsOnYes()
    {
        Open(1);
        Play("click Quit");
        Assert.Contains("canvas QuitCanvas", Screen);
        // No must close the quit canvas without opening the level canvas, and only Yes quits.
        Play("click No");
        Assert.DoesNotContain("canvas QuitCanvas", Screen);
        Assert.DoesNotContain("canvas LevelCanvas", Screen);
        Assert.False(Host.Quitted);
        Play("click Quit", "click Yes");
        Assert.True(Host.Quitted);
    }

    [Fact]
    public void SettingsSaveTheSoundChoiceAndLinksOpen()
    {
        Open(1);
        // A SoundOnOff of 1 goes with the SoundOff image and 0 with SoundOn, and each click flips
        // the preference.
        Play("click Settings", "click Sound");
        Assert.Equal(1, Pref("SoundOnOff"));
        Assert.Contains("image SoundOff", Screen);
        Play("click Sound");
        Assert.Equal(0, Pref("SoundOnOff"));
        Assert.Contains("image SoundOn", Screen);
        // SettingBack hides the settings, and Rate and MoreGames each add an "open url:" line to
        // Output.
        Play("click SettingBack", "click Rate", "click MoreGames");
        Assert.DoesNotContain("button Sound", Screen);
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.weed.farming.free.apps", Output);
        Assert.Contains("open url: https://play.google.com/store/apps/developer?id=Example+Studio", Output);
    }

    [Fact]
    public void VehiclePanelFillsItsTwoImagesOneAfterTheOtherFromEmptyOnPlay()
    {
        Open(1);
        // At 0.3 s the first image is part filled and the second still empty; by 1.3 s the second
        // is full and imagfilling.filled is set. Play resets both to 0.
        Play("wait 0.3");
        Assert.InRange(Get<Image>("Fill1").fillAmount, 0.3f, 0.7f);
        Assert.Equal(0f, Get<Image>("Fill2").fillAmount);
        Play("wait 1");
        Assert.Equal(1f, Get<Image>("Fill2").fillAmount);
        Assert.True(imagfilling.filled);
        Play("click Play");
        Assert.Equal(0f, Get<Image>("Fill1").fillAmount);
        Assert.Equal(0f, Get<Image>("Fill2").fillAmount);
    }

    [Fact]
    public void LevelButtonSavesTheLevelAndFillsTheInfoPanelThenRaceLoadsTheGame()
    {
        Saved("lockNumb", 5);
        Open(1);
        // Level5, unlocked by lockNumb 5, saves LevelNumber 5 and TrackNumber 2 and fills the info
        // panel with its time, mode, map and car texts and images.
        Play("click Play", "click Select", "click Level5");
        Assert.Equal(5, Pref("LevelNumber"));
        Assert.Equal(2, Pref("TrackNumber"));
        Assert.Contains("text LapKnockTime: 5", Screen);
        Assert.Contains("image Mode elimination", Screen);
        Assert.Contains("image Map map 2", Screen);
        Assert.Contains("text CarName: Mercedes", Screen);
        Play("click InfoBack");
        Assert.DoesNotContain("button Race", Screen);
        // The loading image is taken before Race so its fill can be followed across the scene
        // change: 0 at once, above 0 a step later, with scene 2 open on Level4.
        Image loading = Get<Image>("LoadingFill");
        Play("click Level4", "click Race");
        Assert.Contains("canvas LoadingCanvas", Screen);
        Assert.Equal(0f, loading.fillAmount);
        Play("wait 0.1");
        Assert.True(loading.fillAmount > 0);
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Find("Level4").activeSelf);
    }

    [Fact]
    public void UnlocksFollowTheLastLevelAndTheListScrollsToThem()
    {
        Saved("LevelNumber", 7);
        Open(1);
        // A saved LevelNumber of 7 raises lockNumb to 7, unlocks Level7 and hides its lock while
        // Level8 stays locked; the list scrolls to 0.2941.
        Play("click Play", "click Select", "wait 0.1");
        Assert.Equal(7, Pref("lockNumb"));
        Assert.True(Get<Button>("Level7").interactable);
        Assert.False(Find("Lock7").activeSelf);
        Assert.False(Get<Button>("Level8").interactable);
        Assert.Equal(0.2941f, Get<Scrollbar>("LevelScroll").value);

        Saved("lockNumb", 24);
        Open(1);
        Play("click Play", "click Select", "wait 0.1");
        Assert.True(Get<Button>("Level24").interactable);
        // With all 24 unlocked the list scrolls to its end (1), and clicking Level13 must still
        // not open the info panel with Race.
        Assert.Equal(1f, Get<Scrollbar>("LevelScroll").value);
        Play("click Level13");
        Assert.DoesNotContain("button Race", Screen);
    }

    [Fact]
    public void SoundChoiceCarriesFromTheMenuIntoTheGameAndBack()
    {
        Open(1);
        // Turning sound off in the menu must give a level volume 0 with SoundOff shown. Pause and
        // Resume keep it off, and Sound in the pause settings turns it back on (pref 0, volume 1).
        Play("click Settings", "click Sound", "click SettingBack", "click Play", "click Select", "click Level1", "click Race", "wait 0.1");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Find("SoundOff").activeSelf);
        Assert.False(Find("SoundOn").activeSelf);
        Play("click Start", "click Pause", "click Resume", "wait 0.1");
        Assert.Equal(1, Pref("SoundOnOff"));
        Assert.Equal(0f, AudioListener.volume);
        Play("click Pause", "click Settings", "click Sound", "wait 0.1");
        Assert.Equal(0, Pref("SoundOnOff"));
        Assert.Equal(1f, AudioListener.volume);
        // After turning it off again and going Home, the menu opens by 5.2 s with SoundOnOff at 1
        // but volume 1.
        Play("click Sound", "click Home", "wait 5.2");
        Assert.Equal(1, Pref("SoundOnOff"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1f, AudioListener.volume);
    }
}
