/*
 * Covers the title screen: the pulsing title, Play, Exit and the promoted-game popup.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game {
    [Fact]
    public void TitlePulsesAndPlayOpensTheMapView() {
        int size = Txt("txt").fontSize;
        Run("wait 0.3");
        // After 0.3 s the size must differ from the first reading and stay within 25–35.
        Assert.InRange(Txt("txt").fontSize, 25, 35);
        Assert.NotEqual(size, Txt("txt").fontSize);
        Run("click btnPlay");
        Assert.Null(Txt("txt"));
        Assert.Equal("0/6", Txt("txtAmateurStar").text);
    }

    [Fact]
    public void ExitQuits() {
        bool quit = false;
        Application.quitting += () => quit = true;
        Run("click btnExit");
        Assert.True(quit);
    }

    [Fact]
    public void PopupOpensThePromotedGame() {
        Run("click btnGame1");
        // The popup's game name is read here, before the later clicks.
        string name = Txt("txtTgName").text;
        Run("click btnGame3", "click btnClose");
        Assert.Equal(new[] { "OpenGame " + name }, Sdk.requests);
        Assert.Null(Txt("txtTgName"));
        // Exactly two played sounds are recorded on the shared audio source.
        Assert.Equal(2, Audio().played.Count);
    }
}
