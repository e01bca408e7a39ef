using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AirportTests : GameTest
{
    /// <summary>
    /// Builds a gravity-free box body so that raycasts and trigger messages have a collider to hit
    /// and the body stays where it was placed.
    /// </summary>
    static GameObject Body(string name, Vector3 at)
    {
        GameObject g = new GameObject(name);
        g.transform.position = at;
        g.AddComponent<BoxCollider>();
        g.AddComponent<Rigidbody>().useGravity = false;
        return g;
    }

    /// <summary>
    /// Counts non-overlapping occurrences of line in log. Regex.Escape makes the brackets in ad log
    /// lines match literally instead of as a character class.
    /// </summary>
    static int Count(string log, string line) { return Regex.Matches(log, Regex.Escape(line)).Count; }

    [Fact]
    public void LoadingScreenShowsOneInterstitialAndLoadsMenuAfterEightSeconds()
    {
        Engine.AddScene("Start", () => Make<GameStartLoadingScreen>("L").loadingScreen = new GameObject("Screen") { active = false });
        Empty("MainMenuAeroplane");
        Engine.LoadScene("Start");
        // Running 7.9 s and then 0.2 s more pins the menu load to somewhere between 7.9 and 8.1 s
        // after the scene starts.
        Engine.Run(7.9f);
        Assert.Equal("Start", Application.loadedLevelName);
        Assert.True(GameObject.Find("Screen").activeSelf);
        // Exactly one interstitial is expected, so a second show during the wait fails the test.
        Assert.Equal(1, Count(Log, "[googleads] interstitial shown"));
        Engine.Run(0.2f);
        Assert.Equal("MainMenuAeroplane", Application.loadedLevelName);
    }

    [Fact]
    public void AircraftChoiceSelectsByClickOrTouchTogglesMusicAndPlays()
    {
        Engine.AddScene("Select", () =>
        {
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            Body("Player1", new Vector3(0, 5, 5));
            Body("Player2", new Vector3(0, 0, 5));
            Body("Player3", new Vector3(2.31f, 0, 5));
            new GameObject("Music") { tag = "Music" };
            controllerSelection s = Make<controllerSelection>("Sel");
            s.backgroundMusic = new GameObject("Bg");
            s.backgroundMusic.AddComponent<AudioSource>().enabled = false;
            s.optionPanel = new GameObject("Options");
            s.control1 = Make<Image>("C1"); s.control2 = Make<Image>("C2"); s.control3 = Make<Image>("C3");
            s.musicButton = Make<Image>("MusicButton");
            Make<CharacterSelect>("CharSel").enabled = false;
        });
        Empty("RCCDemo Scene (With UI)");
        // Starting with the clock stopped lets the first frame show that the selection screen sets
        // timeScale back to 1.
        Time.timeScale = 0;
        Engine.LoadScene("Select");
        controllerSelection sel = Object.FindObjectOfType<controllerSelection>();
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.True(sel.backgroundMusic.GetComponent<AudioSource>().enabled);
        // This click is expected to hit Player2, which sits straight ahead of the default camera.
        // Player1 is above it and Player3 is off to the right.
        Engine.Click(640, 400);
        Engine.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("selectedPlayer"));
        // Only the chosen aircraft's control image turns green, and the other two are white.
        Assert.Equal(new[] { Color.white, Color.green, Color.white }, new[] { sel.control1.color, sel.control2.color, sel.control3.color });
        Engine.Click(960, 400);
        Engine.Frame();
        // A touch that hits no body leaves the choice at 3.
        Engine.Touch(100, 100);
        Engine.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("selectedPlayer"));
        Assert.Equal(Color.green, sel.control3.color);
        // BgSound toggles: the first call deactivates source1 and turns the music button green,
        // and the second call restores both.
        sel.BgSound();
        Engine.Frame();
        Assert.False(sel.source1.activeSelf);
        Assert.Equal(Color.green, sel.musicButton.color);
        sel.BgSound();
        Engine.Frame();
        Assert.True(sel.source1.activeSelf);
        Assert.Equal(Color.white, sel.musicButton.color);
        sel.ClosePanel();
        Assert.False(sel.optionPanel.activeSelf);
        // CharacterSelect casts its ray through the clicked point.
        sel.enabled = false;
        CharacterSelect cs = Object.FindObjectOfType<CharacterSelect>();
        cs.enabled = true;
        Engine.Click(960, 400);
        Engine.Frame();
        Assert.Equal(3, cs.selectedPlayer);
        Assert.Equal(3, PlayerPrefs.GetInt("selectedPlayer"));
        // A click that misses every body leaves the saved choice unchanged.
        Engine.Click(100, 100);
        Engine.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("selectedPlayer"));
        // A touch goes through the same ray path as a click.
        Engine.Touch(640, 400);
        Engine.Frame();
        Assert.Equal(2, cs.selectedPlayer);
        sel.Play();
        Engine.Frame();
        Assert.Equal("RCCDemo Scene (With UI)", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(null, 1)]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    [InlineData(3, 3)]
    public void SpawnerKeepsOnlyTheSavedPlaneAndItsCamera(int? saved, int shown)
    {
        // With no saved value the spawner is expected to fall back to plane 1, which is what the
        // null row checks.
        if (saved.HasValue) PlayerPrefs.SetInt("selectedPlayer", saved.Value);
        Engine.AddScene("Airport", () =>
        {
            for (int i = 1; i <= 3; i++) { new GameObject("Player" + i); new GameObject("FlightCamera" + i); }
            Make<CharacterSpawner>("Spawner");
        });
        Engine.LoadScene("Airport");
        Engine.Frame();
        for (int i = 1; i <= 3; i++)
        {
            // Engine.Objects is used because GameObject.Find skips inactive objects, and inactive
            // ones are exactly the ones being checked here.
            Assert.Equal(i == shown, Engine.Objects.First(g => g.name == "Player" + i).activeSelf);
            Assert.Equal(i == shown, Engine.Objects.First(g => g.name == "FlightCamera" + i).activeSelf);
        }
    }

    [Theory]
    [InlineData("RCCDemo Scene (With UI) 4", 344.5345f, 359.0545f, 0.2429677f)]
    [InlineData("RCCDemo Scene (With UI) 5", 340.6458f, 186.8337f, 0.0003230535f)]
    [InlineData("RCCDemo Scene (With UI) [Desert Airport] 4", 348.0053f, 274.2684f, 0.0006572412f)]
    [InlineData("RCCDemo Scene (With UI) [Desert Airport] 5", 345.1743f, 271.8351f, 359.5431f)]
    [InlineData("Other", 0f, 0f, 0f)]
    public void TakeOffDropsGravityPushesForwardAndHoldsRotationInNamedScenes(string scene, float x, float y, float z)
    {
        Engine.AddScene(scene, () =>
        {
            TakeOffScript t = Make<TakeOffScript>("Runway");
            t.aeroplane1 = Body("P1", Vector3.zero); t.aeroplane2 = Body("P2", Vector3.zero); t.aeroplane3 = Body("P3", Vector3.zero);
            // Gravity starts on so that the assertion below can see the runway turn it off.
            t.aeroplane1.GetComponent<Rigidbody>().useGravity = true;
        });
        Engine.LoadScene(scene);
        GameObject runway = GameObject.Find("Runway"), p1 = GameObject.Find("P1");
        Engine.Frame();
        // A collider that is not one of the planes leaving the runway must not rotate P1.
        runway.SendMessage("OnTriggerExit", new GameObject("Wheel").AddComponent<BoxCollider>());
        Engine.Frame();
        Assert.True(Quaternion.Angle(Quaternion.identity, p1.transform.rotation) < 0.5f);
        // P1 leaving the runway trigger drops its gravity and gives it forward speed along z.
        runway.SendMessage("OnTriggerExit", p1.GetComponent<Collider>());
        Engine.Frame();
        Rigidbody rb = p1.GetComponent<Rigidbody>();
        Assert.False(rb.useGravity);
        Assert.True(rb.velocity.z > 0);
        Assert.True(Quaternion.Angle(Quaternion.Euler(x, y, z), GameObject.Find("P3").transform.rotation) < 0.5f);
    }

    [Fact]
    public void LandingGivesGravityAndBrakeThenBrakingLoadsMenu()
    {
        Engine.AddScene("Land", () =>
        {
            StopAeroplane s = Make<StopAeroplane>("Strip");
            s.brake = new GameObject("Brake");
            s.plane1 = Body("P1", Vector3.zero); s.plane2 = Body("P2", Vector3.zero); s.plane3 = Body("P3", Vector3.zero);
        });
        Empty("MainMenuAeroplane");
        Engine.LoadScene("Land");
        StopAeroplane stop = Object.FindObjectOfType<StopAeroplane>();
        Engine.Frame();
        Assert.False(stop.brake.activeSelf);
        // A collider that is not one of the planes entering the strip must not show the brake.
        stop.SendMessage("OnTriggerEnter", new GameObject("Fence").AddComponent<BoxCollider>());
        Assert.False(stop.brake.activeSelf);
        // Plane 2 touching down turns its gravity on and shows the brake button.
        stop.SendMessage("OnTriggerEnter", stop.plane2.GetComponent<Collider>());
        Assert.True(stop.rb2.useGravity);
        Assert.True(stop.brake.activeSelf);
        stop.Brake();
        // Drag reaches 1.5 after 15 frames while the scene has not changed yet, and the menu loads
        // within the next 6 frames.
        Engine.Frames(15);
        Assert.Equal(1.5f, stop.rb2.drag, 3);
        Assert.Equal("Land", Application.loadedLevelName);
        Engine.Frames(6);
        Assert.Equal("MainMenuAeroplane", Application.loadedLevelName);
    }

    [Fact]
    public void EachRingCountsOnceAndTheSeventhLoadsMenu()
    {
        Empty("Sky", "MainMenuAeroplane");
        Engine.LoadScene("Sky");
        CircleCounter plane = Make<CircleCounter>("Plane");
        // A collider without the "circle" tag does not count.
        plane.SendMessage("OnTriggerEnter", Make<BoxCollider>("Cloud"));
        Assert.Equal(0, plane.counter);
        for (int i = 1; i <= 7; i++)
        {
            // Checking the scene before each ring proves that only the seventh ring triggers the
            // menu load.
            Assert.Equal("Sky", Application.loadedLevelName);
            BoxCollider ring = Make<BoxCollider>("Ring");
            ring.tag = "circle";
            plane.SendMessage("OnTriggerEnter", ring);
            Assert.Equal(i, plane.counter);
            plane.SendMessage("OnTriggerExit", ring);
            Engine.Frame();
            // The cast uses Unity's bool conversion, which is false once the ring has been
            // destroyed after the plane left it.
            Assert.False((bool)ring.gameObject);
        }
        Assert.Equal("MainMenuAeroplane", Application.loadedLevelName);
    }

    [Fact]
    public void FuelDrainsOnlyInFlightAndEmptyFailsTheMission()
    {
        Engine.AddScene("Fly", () =>
        {
            Body("Plane", Vector3.zero).AddComponent<PlaneSleep>();
            FuelBar f = Make<FuelBar>("Fuel");
            f.fuelBar = Make<Image>("Bar");
            f.decreament = 1;
            f.missionFailed = new GameObject("Failed");
        });
        Engine.LoadScene("Fly");
        FuelBar fuel = Object.FindObjectOfType<FuelBar>();
        // While the plane has no velocity, half a second passes with the bar still full.
        Engine.Run(0.5f);
        Assert.Equal(1, fuel.fuelBar.fillAmount);
        Assert.False(fuel.missionFailed.activeSelf);
        GameObject.Find("Plane").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        // At decreament 1 the bar loses about one full bar per second in flight, so it sits near
        // 0.5 after 0.5 s.
        Engine.Run(0.5f);
        Assert.InRange(fuel.fuelBar.fillAmount, 0.45f, 0.55f);
        Assert.Equal(1, Time.timeScale);
        // Within 0.6 s more the bar empties, which pauses the game, shows the failure panel and
        // shows a single GameOver interstitial.
        Engine.Run(0.6f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(fuel.missionFailed.activeSelf);
        Assert.Equal(1, Count(Log, "[chartboost] interstitial GameOver shown"));
    }

    [Fact]
    public void EndSceneGoesToMainMenu()
    {
        Empty("End", "MainMenuAeroplane");
        Engine.LoadScene("End");
        // The menu load lands on the following frame.
        Make<EndSceneScript>("End").GotoMainMenu();
        Engine.Frame();
        Assert.Equal("MainMenuAeroplane", Application.loadedLevelName);
    }
}
