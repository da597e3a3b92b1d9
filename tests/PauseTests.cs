/*
 * Covers the in-race pause menu: freezing the timer, keeping volume settings, the sound toggle,
 * and settings carried into a restarted race.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Game {
    [Fact]
    public void PauseStopsTimeUntilResume() {
        StartFirstRace();
        Run("wait 1", "click btnPause", "wait 1");
        // One second ran before the pause, and the second wait adds nothing while timeScale is 0.
        Assert.Equal("01:", Txt("txtSecond").text);
        Assert.Equal(0, Time.timeScale);
        Run("click btnLevel", "click btnRank", "click btnResume", "wait 1");
        // After resuming, one more second brings the timer to 02.
        Assert.Equal("02:", Txt("txtSecond").text);
        Assert.Equal(0, Active("btnResume"));
        // Level and Rank record their SDK requests in click order.
        Assert.Equal(new[] { "ShowAchievement", "ShowRank" }, Sdk.requests);
    }

    [Fact]
    public void VolumesAndSoundAreStoredAndHeard() {
        StartFirstRace();
        Run("click btnPause", "click btnShowSet", "set musicSlider 0.3", "set soundSlider 0.6", "click btnCloseSet", "click btnShowSet");
        // Closing and reopening settings must keep both slider values.
        Assert.Contains("musicSlider: 0.3\nsoundSlider: 0.6\n", Run("show"));
        Run("click btnSound");
        Assert.Equal("OFF", Txt("txtSound").text);
        Assert.Equal(0, Active("imgSound"));
        Run("click btnCloseSet", "click btnGame1", "click btnClose");
        // With sound off, the popup clicks play nothing.
        Assert.Empty(Audio().played);
        Run("click btnShowSet", "click btnSound", "click btnCloseSet", "click btnGame2", "click btnClose");
        // With sound back on, the sound slider's 0.6 is used, not the music slider's 0.3.
        Assert.Equal(0.6f, Audio().played[0].volume);
    }

    [Fact]
    public void SettingsReachTheRestartedRaceAndMenuLoads() {
        StartFirstRace();
        Run("wait 2", "click btnPause", "click btnShowSet", "set dropCamera 2", "click btnBlur");
        Assert.Equal("ON", Txt("txtBlur").text);
        Assert.Equal(2, Race().camera);
        Run("click btnCloseSet", "click btnRestart");
        Assert.Equal("Desert", Scene());
        // Restart loads the race fresh: the timer is back at 00 and time runs again, although it
        // was paused.
        Assert.Equal("00:", Txt("txtSecond").text);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, Race().camera);
        Assert.True(Race().blur);
        Run("click btnPause", "click btnMenu");
        Assert.Equal("Menu", Scene());
        // Leaving from the pause menu also restores timeScale to 1.
        Assert.Equal(1, Time.timeScale);
    }
}
