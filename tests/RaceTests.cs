/*
 * Drives races through the on-screen controls and checks the HUD, the results screen, and what a
 * finish saves.
 */
using Xunit;

public class RaceTests : Game {
    [Fact]
    public void ControlsDriveTheRace() {
        GameData.SetStar(0, 3);
        GameData.SetStar(1, 3);
        Run("click btnPlay", "click btnMap1", "click btnNext", "click selectMap", "click btnPlay", "down btnSteerLeft");
        // Holding left steer gives -1, and releasing it returns 0.
        Assert.Equal(-1, Race().steer);
        Run("up btnSteerLeft", "click btnCamera", "down btnFullG", "wait 14");
        Assert.Equal(0, Race().steer);
        Assert.Equal(1, Race().camera);
        Assert.Equal("14:", Txt("txtSecond").text);
        // Holding the throttle for 14 s reaches speed 50 and lap 2. Braking for 1 s then drops the
        // speed to 27.
        Assert.Equal("50", Txt("txtCurrentSpeed").text);
        Assert.Equal("2", Txt("txtLap").text);
        Run("up btnFullG", "down btnBrakeG", "wait 1");
        Assert.Equal("27", Txt("txtCurrentSpeed").text);
    }

    [Fact]
    public void FinishShowsAndSavesTheResults() {
        StartFirstRace();
        Run("down btnFullG", "wait 13");
        // Full throttle finishes in 00:12:60 with 24 coins and all three stars.
        Assert.Equal("00:12:60", Txt("txtTime").text);
        Assert.Equal("24", Txt("txtCoins").text);
        Assert.Contains("stars: on on on", Run("show"));
        Run("click btnClose", "click btnRate", "click btnShare", "click btnRank", "click btnLevel", "click btnGame2");
        // Rating hides btnRate2.
        Assert.Equal(0, Active("btnRate2"));
        Assert.Equal(new[] { "Rate", "Share", "ShowRank", "ShowAchievement" }, Sdk.requests);
        Assert.NotNull(Txt("txtTgName"));
        // Letting go of the throttle for 3 s slows the car, so the time becomes 00:14:25 and earns
        // only two stars.
        Run("click btnClose", "click btnRestart", "down btnFullG", "wait 3", "up btnFullG", "wait 3", "down btnFullG", "wait 15");
        Assert.Equal("00:14:25", Txt("txtTime").text);
        Assert.Contains("stars: on on off", Run("show"));
        Run("click btnNext", "click btnPlay");
        // Stars keep each level's best (3, not 3 + 2). Coins add up: 24 + 25 = 49.
        Assert.Equal("3", Txt("txtPlayerStars").text);
        Assert.Equal("49", Txt("txtPlayerCoins").text);
        Run("click btnNext", "click selectMap");
        // The best time stays at the faster first run.
        Assert.Equal("00:12:60", Txt("txtBestTime").text);
    }
}
