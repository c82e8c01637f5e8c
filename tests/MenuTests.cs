/*
 * Covers the start menu: the first-run grant of coins and control, the link and exit buttons,
 * saving a control choice, the buttons that move between scenes, and timed menu effects. Each test
 * begins on the menu that the GameTest constructor loads, and the log checks read the console
 * output it captures.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensWithTheFirstRunGrant()
    {
        // With no prefs saved, starting grants 500 coins and the arrow control, and the menu shows
        // the coin count.
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("arrow", PlayerPrefs.GetString("control"));
        Assert.Equal("500", Obj("Score").GetComponent<UnityEngine.UI.Text>().text);
        // Each crop tagged cuttingReady starts with its collider off and its sprite shown.
        foreach (var crop in GameObject.FindGameObjectsWithTag("cuttingReady"))
        {
            Assert.False(crop.GetComponent<BoxCollider>().enabled);
            Assert.True(crop.GetComponent<SpriteRenderer>().enabled);
        }
    }

    [Fact]
    public void APlayedGameWithNoCoinsGetsNoGrant()
    {
        PlayerPrefs.SetInt("Played", 1);
        PlayerPrefs.SetInt("TotalCoins", 0);
        // The host is started again after the constructor's start so that it reads these prefs; a
        // played game at 0 coins keeps 0.
        Host.Start();
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("0", Obj("Score").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void LinksOpenTheirAddressesAndExitEndsTheProgram()
    {
        // The rate and more links each have two buttons, so each address is expected twice in the
        // log, and the privacy address at least once.
        Run("click ratePressed", "click rateButton", "click morePressed", "click moreButton", "click privacyButton");
        var log = output.ToString();
        Assert.Equal(2, log.Split("OpenURL https://play.google.com/store/apps/details?id=com.example.plough.farming.game").Length - 1);
        Assert.Equal(2, log.Split("OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en").Length - 1);
        Assert.Contains("OpenURL http://studio.example/privacy.htm", log);
        Assert.False(Engine.quit);
        Run("click pressExit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void AControlChoiceIsSavedAndBackKeepsIt()
    {
        Run("click settingsPressed");
        Assert.False(Shown("MainPanel"));
        Assert.True(Shown("controlSelectionPanel"));
        // Picking a control saves it and returns to the main panel; back leaves the saved choice
        // as it was.
        Run("click airCraftControl");
        Assert.Equal("aircraft", PlayerPrefs.GetString("control"));
        Assert.True(Shown("MainPanel"));
        Assert.False(Shown("controlSelectionPanel"));
        Run("click settingsPressed", "click backPressed");
        Assert.True(Shown("MainPanel"));
        Assert.False(Shown("controlSelectionPanel"));
        Assert.Equal("aircraft", PlayerPrefs.GetString("control"));
        Run("click settingsPressed", "click arrowControl");
        Assert.Equal("arrow", PlayerPrefs.GetString("control"));
        Assert.False(Shown("controlSelectionPanel"));
    }

    [Fact]
    public void ButtonsMoveBetweenScenes()
    {
        Run("click playButton");
        Assert.Equal(1, Application.loadedLevel);
        // The map's back tap needs one frame before the menu loads.
        Run("tap back", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
        // Next level steps from scene 0 to 1, to 2 and back to 0, while restart keeps scene 2.
        Run("click pressNextLevel");
        Assert.Equal(1, Application.loadedLevel);
        Run("click pressNextLevel");
        Assert.Equal(2, Application.loadedLevel);
        Run("click restartPressed");
        Assert.Equal(2, Application.loadedLevel);
        Run("click pressNextLevel");
        Assert.Equal(0, Application.loadedLevel);
        // From the menu, next level and then level complete end on the map, and menu returns to
        // scene 0.
        Run("click pressNextLevel", "click levelCompletePressed");
        Assert.Equal(1, Application.loadedLevel);
        Run("click menuPressed");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void MenuEffectsRunOverFrames()
    {
        // The host's first frame and 49 more: one second.
        Run("frames 49");
        // After one second the play button has grown to 1.06, and after another it is back to 1,
        // which fits a one-second back-and-forth.
        Assert.Equal(1.06f, Obj("playButton").transform.localScale.x, 3);
        Assert.Equal(1.1f, Obj("settingsButton").transform.localScale.y, 3);
        // The sun turns 20 degrees a second from 5, so after 50 frames of 0.02 seconds it reads 5
        // - 20 = -15.
        Assert.Equal(5 - 20 * 50 * 0.02f, Obj("sun").transform.eulerAngles.z, 2);
        // The clouds' texture offset and the snow's time both advance one unit a second, so both
        // read 1 here.
        Assert.Equal(50 * 0.02f, Obj("clouds").GetComponent<Renderer>().materials[0].textureOffsets["_MainTex"].x, 3);
        Assert.Equal(50 * 0.02f, Obj("snow").GetComponent<ParticleSystem>().time, 3);
        Run("frames 50");
        Assert.Equal(1f, Obj("playButton").transform.localScale.x, 3);
    }

    [Fact]
    public void APointerDownIsLogged()
    {
        Run("click OnPointerDown");
        Assert.Contains("Canvas Was Clicked.", output.ToString());
    }
}
