/*
 * Checks that saved unlock progress decides which level buttons work, and that a chosen level
 * shows its instruction panel and keeps its five-minute timer still until Start is clicked.
 */
using UnityEngine.UI;
using Xunit;

public class BuildTests : GameTest
{
    [Fact]
    public void SavedProgressOpensTheLevelListAndALevelCountsDownAfterItsInstructions()
    {
        Saved("lockNumb", 4);
        Open(1);
        Play("click Play", "click Select");
        Assert.True(Get<Button>("Level4").interactable);
        Assert.False(Get<Button>("Level5").interactable);
        Play("click Level5");
        Assert.False(Find("LevelInfo").activeSelf);
        Play("click Level4", "click Race", "wait 0.1");
        Assert.Equal(4, Pref("LevelNumber"));

        Assert.True(Find("Level4").activeSelf);
        Assert.True(Find("Instruction4").activeSelf);
        Play("wait 2", "show Timer");
        Assert.Contains("Timer: 05:00", Screen);
        // Two seconds pass on the instructions before Start, yet 61 seconds after Start the clock
        // reads 03:59 (300 − 61), so it only counts from the Start click.
        Play("click Start", "wait 61");
        Assert.Contains("Timer: 03:59", Screen);
        Assert.False(Find("Instruction4").activeSelf);
    }
}
