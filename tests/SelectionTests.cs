/*
 * Covers the menu and selection screens: the main menu with ads removed, plane selection with its
 * gliding camera and locks, the mode buttons, and three level selectors. The selectors are driven
 * through reflection so one test body serves each type. Fill is also used by the other test
 * classes to give every public GameObject field a fresh object before a scene's scripts start.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : GameTest
{
    /// <summary>Gives each GameObject field of c a new object named after it, inactive if listed in off.</summary>
    public static T Fill<T>(T c, params string[] off) where T : Component
    {
        // GetFields() returns public fields only and the type must be exactly GameObject, so
        // private fields and GameObject arrays stay unset.
        foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            GameObject g = new GameObject(f.Name);
            g.SetActive(!off.Contains(f.Name));
            f.SetValue(c, g);
        }
        return c;
    }

    [Fact]
    public void MainMenuWithAdsRemovedHidesUnlockShowsNoAdAndWaitsSixSeconds()
    {
        // With ads removed the menu hides unlock and waits six seconds: the panel is up with no
        // banner at 5.9 s, gone with the main banner at 6.1 s, and no interstitial is shown.
        PlayerPrefs.SetInt("ads", 1);
        Engine.AddScene("MainMenu", () => Fill(Make<MainMenu>("Menu")));
        Engine.LoadScene("MainMenu");
        MainMenu menu = UnityEngine.Object.FindObjectOfType<MainMenu>();
        Engine.Run(5.9f);
        Assert.False(menu.unlockButton.activeSelf);
        Assert.True(menu.loadingPanel.activeSelf);
        Assert.Empty(admob.Admob.Banners);
        Engine.Run(0.2f);
        Assert.False(menu.loadingPanel.activeSelf);
        Assert.Equal(new[] { "main" }, admob.Admob.Banners.ToArray());
        Assert.DoesNotContain("interstitial shown", Log);
    }

    [Fact]
    public void PlaneSelectionGlidesLocksWrapsAndSelects()
    {
        CarSelection s = null;
        Engine.AddScene("PlaneSelection", () =>
        {
            s = Fill(Make<CarSelection>("Sel"));
            s.cam = new GameObject("Cam").transform;
            s.BuyText = Make<Text>("Buy");
            // Spots at x 0, 40 and 80; after Next the camera is halfway, at x 20, after 1 s and on
            // spot 1 by 2.1 s.
            s.pos = new[] { 0, 40, 80 }.Select(x => { var g = new GameObject("Spot"); g.transform.position = new Vector3(x, 0, 0); return g; }).ToArray();
        });
        Empty("ModeSelection", "MainMenu");
        Engine.LoadScene("PlaneSelection");
        s.Next();
        Engine.Run(1);
        Assert.Equal(20, s.cam.position.x, 2);
        Engine.Run(1.1f);
        Assert.True(s.cam.position == s.pos[1].transform.position);
        // Plane 1 is locked with the mountain hint; plane 2 shows the desert hint.
        Assert.False(s.selectButton.activeSelf);
        Assert.Equal("Complete Mountain First", s.BuyText.text);
        s.Next();
        Engine.Frame();
        Assert.Equal("Complete Desert First", s.BuyText.text);
        // Next then Previous lands on plane 0, which is selectable with empty text.
        s.Next();
        s.Previous();
        Engine.Frame();
        Assert.True(s.selectButton.activeSelf);
        Assert.Equal("", s.BuyText.text);
        // Saving Level10 unlocks plane 1; Select stores CarNo 1 and loads ModeSelection.
        PlayerPrefs.SetInt("Level10", 1);
        s.Next();
        Engine.Frame();
        Assert.True(s.selectButton.activeSelf);
        Assert.False(s.unlockButton.activeSelf);
        s.Select();
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("CarNo"));
        Assert.Equal("ModeSelection", Application.loadedLevelName);
        Engine.LoadScene("PlaneSelection");
        // After the reload, three Next calls wrap back to the selectable plane 0, and back loads
        // MainMenu.
        for (int i = 0; i < 3; i++) { s.Next(); Engine.Frame(); }
        Assert.True(s.selectButton.activeSelf);
        s.back();
        Engine.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ModeSelectionButtonsLoadTheirScenes()
    {
        Engine.AddScene("ModeSelection", () => Make<startgame>("Mode"));
        // Each pair is a button method and the scene it must load; all targets are empty, and
        // ModeSelection is reloaded before each tap.
        var taps = new (Action<startgame>, string)[] { (m => m.ModeIsland(), "ModeSelection[Island]"), (m => m.ModeDesert(), "ModeSelection[Desert]"),
            (m => m.ModeMountain(), "ModeSelection[Mountain]"), (m => m.BackAeroIsland(), "DemoSceneSelection[Delete it]") };
        Empty(taps.Select(t => t.Item2).ToArray());
        foreach (var (tap, scene) in taps)
        {
            Engine.LoadScene("ModeSelection");
            tap(UnityEngine.Object.FindObjectOfType<startgame>());
            Engine.Frame();
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Theory]
    [InlineData(typeof(MountainLevelSelection), 9, "load")]
    [InlineData(typeof(DesertLevelSelection), 2, "load1")]
    [InlineData(typeof(AirCraftCarrierLevels), 16, "load")]
    public void LevelSelectionLocksFollowKeysAndLevelLoadsAfterTheWait(Type type, int key, string banner)
    {
        PlayerPrefs.SetInt("ads", 1);
        PlayerPrefs.SetInt("Level" + key, 1);
        // The keys are chosen so that lock2 and lock8 end up hidden: Level9 and Level15 for the
        // mountain selector, Level2 and Level8 for the desert one, Level16 and Level22 for the
        // carrier one.
        PlayerPrefs.SetInt("Level" + (key + 6), 1);
        Engine.AddScene("Levels", () => Fill((MonoBehaviour)new GameObject("Sel").AddComponent(type), "loading"));
        Empty("L", "ModeSelection");
        Engine.LoadScene("Levels");
        var s = (MonoBehaviour)UnityEngine.Object.FindObjectOfType(type);
        // Reads a named GameObject field by reflection and reports whether it is active.
        Func<string, bool> shown = f => ((GameObject)type.GetField(f).GetValue(s)).activeSelf;
        Engine.Frame();
        Assert.Equal(new[] { false, true, true, true, true, true, false }, Enumerable.Range(2, 7).Select(i => shown("lock" + i)));
        // Levels shows loading and the type's banner at once, but loads L only after about six
        // seconds: still Levels at 5.9 s, L at 6.1 s.
        type.GetMethod("Levels").Invoke(s, new object[] { "L" });
        Assert.True(shown("loading"));
        Assert.Equal(new[] { banner }, admob.Admob.Banners.ToArray());
        Engine.Run(5.9f);
        Assert.Equal("Levels", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("L", Application.loadedLevelName);
        Engine.LoadScene("Levels");
        // back is called on the reloaded instance, since s belongs to the previous scene.
        type.GetMethod("back").Invoke(UnityEngine.Object.FindObjectOfType(type), null);
        Engine.Frame();
        Assert.Equal("ModeSelection", Application.loadedLevelName);
        Assert.DoesNotContain("interstitial shown", Log);
    }

    [Theory]
    [InlineData(typeof(MountainLevelSelection))]
    [InlineData(typeof(DesertLevelSelection))]
    [InlineData(typeof(AirCraftCarrierLevels))]
    public void LevelSelectionShowsOneInterstitialThenLoadsWithoutWait(Type type)
    {
        // With ads on, the first Levels call shows an interstitial and nothing loads even after
        // 5.9 s; after it closes, a second call loads Level9 on the next frame with no new
        // interstitial.
        Engine.AddScene("Levels", () => Fill((MonoBehaviour)new GameObject("Sel").AddComponent(type), "loading"));
        Empty("Level9");
        Engine.LoadScene("Levels");
        Engine.Frame();
        var s = UnityEngine.Object.FindObjectOfType(type);
        type.GetMethod("Levels").Invoke(s, new object[] { "Level9" });
        Engine.Run(5.9f);
        Assert.Equal("Levels", Application.loadedLevelName);
        admob.Admob.CloseInterstitial();
        type.GetMethod("Levels").Invoke(s, new object[] { "Level9" });
        Engine.Frame();
        Assert.Equal("Level9", Application.loadedLevelName);
        Assert.Single(Regex.Matches(Log, "interstitial shown"));
    }
}
