/*
 * Checks the main menu with ads on: after a second an AdMob interstitial is logged and the loading
 * panel stays up, and closing the interstitial hides the panel, adds the main banner and shows the
 * unlock button. LoadMainMenu sets the menu's two GameObjects by hand, registers an empty
 * PlaneSelection scene for Play to load, and returns the live menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    MainMenu LoadMainMenu()
    {
        Engine.AddScene("MainMenu", () =>
        {
            MainMenu m = Make<MainMenu>("Menu");
            m.unlockButton = new GameObject("Unlock");
            m.loadingPanel = new GameObject("Loading");
        });
        Empty("PlaneSelection");
        Engine.LoadScene("MainMenu");
        return Object.FindObjectOfType<MainMenu>();
    }

    [Fact]
    public void MainMenuClosedInterstitialEndsTheWaitThenPlayLoadsPlaneSelection()
    {
        MainMenu menu = LoadMainMenu();
        Engine.Run(1);
        Assert.Contains("[admob] interstitial shown", Log);
        Assert.True(menu.loadingPanel.activeSelf);
        admob.Admob.CloseInterstitial();
        Engine.Frame();
        Assert.False(menu.loadingPanel.activeSelf);
        Assert.Equal(new[] { "main" }, admob.Admob.Banners.ToArray());
        Assert.True(menu.unlockButton.activeSelf);
        // MoreGames only logs an OpenURL call for the developer's store page.
        menu.MoreGames();
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio", Log);
        menu.Play();
        Engine.Frame();
        Assert.Equal("PlaneSelection", Application.loadedLevelName);
    }
}
