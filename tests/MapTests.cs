/*
 * Covers map and level selection: how earned stars unlock things, the locked-map guard, a chosen
 * map's details and race HUD, and Back navigation.
 */
using Xunit;

public class MapTests : Game {
    [Fact]
    public void ChosenMapLoadsItsRace() {
        // Three stars on each of the first two levels gives 3 + 3 = 6, shown as 6/6.
        GameData.SetStar(0, 3);
        GameData.SetStar(1, 3);
        Run("click btnPlay", "click btnMap1");
        Assert.Equal("6/6", Txt("txtAmateurStar").text);
        Run("click btnNext", "click selectMap 2");
        Assert.Equal("Sports cars", Txt("txtLimitCar").text);
        Assert.Equal("Beat the clock", Txt("txtMapDes").text);
        Run("click btnPlay");
        Assert.Equal("Forest", Scene());
        Assert.Equal("/2", Txt("txtLapNum").text);
        Assert.Equal("/5", Txt("txtCarsNum").text);
        Assert.Equal("00:23:55", Txt("txtThreeStar").text);
    }

    [Fact]
    public void LockedMapIgnoresPlay() {
        Run("click btnPlay", "click btnNext", "click selectMap 2");
        // With no stars the lock shows 2 required, and Play stays in the Menu scene.
        Assert.Equal("2", Txt("txtLockedStar").text);
        Run("click btnPlay");
        Assert.Equal("Menu", Scene());
        Assert.Equal(2, Active("selectMap"));
    }

    [Fact]
    public void BackLeavesEachPanelTheListIsRebuiltOnceAndTheShopSellsNothing() {
        // Back from the level list returns to the map view once the 0.5 s wait has passed.
        Run("click btnPlay", "click btnGetCoins", "click btnGetTicket", "click btnNext", "click selectMap", "click btnBack", "wait 0.5");
        Assert.NotNull(Txt("txtAmateurStar"));
        Assert.Null(Txt("txtBestTime"));
        Run("click btnNext", "wait 0.5");
        // The list still has two entries after reopening, so it was not rebuilt twice.
        Assert.Equal(2, Active("selectMap"));
        // Each shop button records OpenShop and leaves the coin total at 0.
        Assert.Equal(new[] { "OpenShop", "OpenShop" }, Sdk.requests);
        Assert.Equal("0", Txt("txtPlayerCoins").text);
        Run("click btnBack", "click btnBack");
        // Two more Backs reach the title screen, where txt is shown.
        Assert.NotNull(Txt("txt"));
        Assert.Null(Txt("txtPlayerCoins"));
    }
}
