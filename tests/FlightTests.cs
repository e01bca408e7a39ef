/*
 * These tests drive the flight game's levels end to end. Fly registers every scene and builds the
 * plane, managers, animator and aliens only in the chosen level, storing the plane's
 * PlayerController in p. Begin dismisses the briefing and calibrates, Kill fires deaths, and the
 * assertions read the static level state on PlayerController, the saved unlock prefs, timeScale
 * and the loaded scene. A test only uses p after Fly has run.
 */
using System;
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class FlightTests : GameTest
{
    /// <summary>
    /// Set by the scene builder in Fly when the chosen level loads, so it refers to the plane of
    /// the current scene.
    /// </summary>
    PlayerController p;

    // Registers the flight and alien scenes in build order; level holds the plane, aliens and managers.
    void Fly(string level, float y = 0)
    {
        // Registers 21 scenes: level1 to level11, "1" to "8", Mainmenu and alienmain. Only the
        // scene named level gets content, and the others load empty.
        foreach (string n in Enumerable.Range(1, 11).Select(i => "level" + i).Concat(Enumerable.Range(1, 8).Select(i => "" + i)).Concat(new[] { "Mainmenu", "alienmain" }))
            Engine.AddScene(n, n != level ? (Action)(() => { }) : () =>
            {
                GameObject g = new GameObject("Plane") { tag = "Player" };
                g.transform.position = new Vector3(0, y, 0);
                g.AddComponent<FlightSystem>();
                g.AddComponent<Rigidbody>().useGravity = false;
                g.AddComponent<WheelCollider>().enabled = false;
                g.AddComponent<BoxCollider>();
                g.AddComponent<PlayerManager>();
                // Indicator and PlayerController are read back rather than added, so the test
                // relies on them being present after the components added above.
                g.GetComponent<Indicator>().CockpitCamera = new GameObject("Cockpit").AddComponent<Camera>();
                p = g.GetComponent<PlayerController>();
                p.sliderR = new Rect(0, 0, 100, 800);
                p.calabrise = new GameObject("Calibrate");
                p.stop = new GameObject("Stop");
                GameObject m = new GameObject("Game");
                m.AddComponent<GameManager>(); m.AddComponent<GameUI>(); m.AddComponent<FlightView>();
                new GameObject("Anim").AddComponent<Animator>().gameObject.AddComponent<animate>();
                // The prefab is the template the spawner copies for later alien waves. The four
                // plain Alien objects below make up the starting wave.
                GameObject alien = Engine.Prefab("Alien");
                alien.AddComponent<EnemyDead>();
                Make<lev1>("Spawner").alien = alien;
                for (int i = 0; i < 4; i++) new GameObject("Alien").AddComponent<EnemyDead>();
            });
        Engine.LoadScene(level);
    }

    // Taps the briefing away, then presses controlset.
    static void Begin()
    {
        Engine.Frame();
        Engine.Click(1000, 400);
        Engine.Frame();
        InputManager.Press("controlset");
        Engine.Frame();
    }

    static void Kill(int n, GameObject by)
    {
        // The list is materialised before OnDead runs, so objects destroyed or spawned by a death
        // do not disturb the enumeration. Where(e => e) drops missing components through Unity's
        // bool conversion.
        foreach (EnemyDead e in Engine.Objects.Select(o => o.GetComponent<EnemyDead>()).Where(e => e).Take(n).ToList()) e.OnDead(by);
    }

    /// <summary>
    /// The Animator's enabled flag stands for whether the level animation is playing.
    /// </summary>
    static bool Animating { get { return GameObject.Find("Anim").GetComponent<Animator>().enabled; } }

    [Fact]
    public void Level1BriefingControlsetAndSliderThenDistanceCompletesAndNextLoadsLevel2()
    {
        Fly("level1");
        Input.acceleration = new Vector3(0, -0.3f, 0);
        Engine.Frame();
        // Pressing controlset while the briefing is still up does not start the game: brief stays
        // true and the clock stays stopped.
        InputManager.Press("controlset");
        Engine.Frames(2);
        Assert.True(p.brief);
        Assert.Equal(0, Time.timeScale);
        Engine.Click(1000, 400);
        Engine.Frame();
        InputManager.Press("controlset");
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(-0.3f, p.ysensor);
        // Calibration stores the tilt at that moment, -0.3 in y, and moves the calibrate object to
        // y 10000.
        Assert.Equal(10000, p.calabrise.transform.position.y);
        Assert.True(Animating);
        // This click lands near the bottom of sliderR, which covers 0 to 100 across and 0 to 800
        // down.
        Engine.Click(50, 790);
        Engine.SetKey(KeyCode.D, true);
        Engine.Run(1);
        Assert.False(Animating);
        Assert.InRange(p.speedcheck(), 80, 150);
        Assert.Equal(0, p.transform.forward.x, 4);
        Engine.SetKey(KeyCode.D, false);
        Engine.Run(10);
        // About 11 s at the slider speed carries the plane past the distance that completes level
        // 1, which unlocks level 2 and stops the clock.
        Assert.InRange(p.transform.position.z, 1100, 1400);
        Assert.True(PlayerController.levelcomplete);
        Assert.Equal(2, PlayerPrefs.GetInt("levelunlockcount"));
        Assert.Equal(0, Time.timeScale);
        Engine.Click(640, 450);
        Engine.Frame();
        Assert.Equal("level2", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("x", 0, 1)]
    [InlineData("y", 1, -1)]
    [InlineData("A", 0, -1)]
    [InlineData("D", 0, 1)]
    [InlineData("W", 1, 1)]
    [InlineData("S", 1, -1)]
    [InlineData("rotateleft", 2, 1)]
    [InlineData("rotateright", 2, -1)]
    public void TiltFromCalibrationKeysAndRotateButtonsSteer(string input, int axis, int sign)
    {
        // The tilt at calibration is y -0.5, and each case below moves away from that baseline by
        // a single input.
        Input.acceleration = new Vector3(0, -0.5f, 0);
        Fly("level5");
        Begin();
        Engine.Frame();
        p.transform.rotation = Quaternion.identity;
        KeyCode k;
        if (input == "x") Input.acceleration.x = 0.5f;
        else if (input == "y") Input.acceleration.y = -0.3f;
        else if (Enum.TryParse(input, out k)) Engine.SetKey(k, true);
        else InputManager.Press(input);
        Engine.Frames(2);
        Transform t = p.transform;
        int[] want = new int[3];
        want[axis] = sign;
        // Rounding to 4 places turns float noise into 0, so exactly one of forward.x, forward.y
        // and right.y may move, and only in the expected direction.
        Assert.Equal(want, new[] { t.forward.x, t.forward.y, t.right.y }.Select(v => Math.Sign(Math.Round(v, 4))));
    }

    [Theory]
    [InlineData(4)]
    [InlineData(3)]
    public void Level2CountsEachRingOnceAndCompletesAtFourElseRestartsWhenTimeRunsOut(int rings)
    {
        Fly("level2");
        Begin();
        for (int i = 0; i < rings; i++)
        {
            GameObject ring = new GameObject("Ring");
            // Each ring counts once when the plane leaves it and is gone by the next frame.
            ring.AddComponent<counter>().SendMessage("OnTriggerExit", p.GetComponent<Collider>());
            Engine.Frame();
            Assert.False(ring);
        }
        Assert.Equal(rings, PlayerController.level2count);
        // The count holds through 95 s. By 100 s the timer has run out: with four rings the level
        // completes and unlocks level 3, and with three it restarts with the count back at 0 and
        // nothing unlocked.
        Engine.Run(95);
        Assert.Equal(rings, PlayerController.level2count);
        Engine.Run(5);
        Assert.Equal(rings == 4, PlayerController.levelcomplete);
        Assert.Equal(rings == 4 ? 3 : 0, PlayerPrefs.GetInt("levelunlockcount"));
        Assert.Equal(rings == 4 ? 4 : 0, PlayerController.level2count);
    }

    [Theory]
    [InlineData("level3", false, 4)]
    [InlineData("level3", true, 0)]
    [InlineData("level4", false, 5)]
    public void LandingGivesWheelsAndGravityBrakesBelow25AndCompletesWhenStopped(string level, bool fast, int unlock)
    {
        // Starting at y -80 puts the plane in landing mode when Begin runs: wheels on, gravity on,
        // turn off.
        Fly(level, -80);
        p.GetComponent<Rigidbody>().drag = 100; // the stand-in has no ground: the runway holds the plane
        Begin();
        Assert.True(p.GetComponent<WheelCollider>().enabled);
        Assert.True(p.GetComponent<Rigidbody>().useGravity);
        Assert.False(p.turn);
        Assert.False(PlayerController.levelcomplete);
        // Pushing the slider to the bottom and waiting 1 s makes the landing fast, so no brake is
        // applied and the level never completes.
        if (fast) { Engine.Click(50, 790); Engine.Run(1); }
        Collider c = p.GetComponent<Collider>();
        Make<colisions>("Hit").SendMessage("OnTriggerEnter", c);
        Make<landcheck>("Land").SendMessage("OnTriggerEnter", c);
        Engine.Frame();
        // Only level4 starts the animation when colisions is hit.
        Assert.Equal(level == "level4", Animating);
        Assert.Equal(!fast, p.brakeit);
        Assert.False(PlayerController.levelcomplete);
        Engine.Run(3);
        Assert.Equal(unlock > 0, PlayerController.levelcomplete);
        Assert.Equal(unlock, PlayerPrefs.GetInt("levelunlockcount"));
    }

    [Theory]
    [InlineData("level5", 1, 0, 450, "level6", 6)]
    [InlineData("level7", 2, 9, 370, "Mainmenu", 9)]
    [InlineData("level8", 1, 0, 290, "level8", 9)]
    [InlineData("level11", 1, 0, 0, "Mainmenu", 0)]
    public void ShipLevelsCompleteThreeSecondsAfterTheirShipsDieAndTheMenuLoads(string level, int ships, int saved, float menuY, string loads, int unlock)
    {
        // A saved unlock higher than the level's own unlock is kept, as the level7 row shows, with
        // 9 staying 9.
        PlayerPrefs.SetInt("levelunlockcount", saved);
        Fly(level);
        PlayerController first = p;
        Begin();
        for (int i = 0; i < ships; i++)
        {
            Kill(1, p.gameObject);
            // Completion comes between 2.9 and 3.1 s after the last ship dies, and earlier ship
            // deaths do not complete the level.
            Engine.Run(2.9f);
            Assert.False(PlayerController.levelcomplete);
            Engine.Run(0.2f);
            Assert.Equal(i == ships - 1, PlayerController.levelcomplete);
        }
        Assert.Equal(unlock, PlayerPrefs.GetInt("levelunlockcount"));
        Assert.Equal(0, Time.timeScale);
        // Each level draws its menu button at a different height. level11 uses 0.
        Engine.Click(640, menuY);
        Engine.Frame();
        Assert.Equal(loads, Application.loadedLevelName);
        // A different PlayerController shows that the click really reloaded a scene, even when the
        // target is the same level8.
        Assert.NotSame(first, Object.FindObjectOfType<PlayerController>());
    }

    [Fact]
    public void TriggersTurnThePlaneBackForThreeSecondsStartTheAnimationAndCompleteTheLevel()
    {
        Fly("level5");
        Begin();
        Collider c = p.GetComponent<Collider>();
        tuenback back = Make<tuenback>("Back");
        Engine.Frame();
        // A rock entering is expected to set turn, just as a plane entering would, which the
        // assertion below checks.
        back.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>());
        Engine.Frame();
        Assert.True(p.turn);
        // The plane entering sets turn to false and starts a turn toward positive x. After 2.9 s
        // turn is still false, by 3 s it is true again, and from then on the heading stays fixed.
        back.SendMessage("OnTriggerEnter", c);
        Engine.Frames(2);
        Assert.False(p.turn);
        Assert.True(p.transform.forward.x > 0);
        Engine.Run(2.9f);
        Assert.False(p.turn);
        Engine.Run(0.1f);
        Assert.True(p.turn);
        Vector3 f = p.transform.forward;
        Engine.Frame();
        Assert.Equal(f, p.transform.forward);
        Assert.False(Animating);
        Make<colisions>("Hit").SendMessage("OnTriggerEnter", c);
        Engine.Frame();
        Assert.True(Animating);
        // Leaving the levelcomplete trigger completes the level at once and unlocks level 2.
        Make<levelcomplete>("End").SendMessage("OnTriggerExit", c);
        Assert.True(PlayerController.levelcomplete);
        Assert.Equal(2, PlayerPrefs.GetInt("levelunlockcount"));
    }

    [Theory]
    [InlineData("2", 3)]
    [InlineData("8", 0)]
    public void AlienWavesEndAtFourKillsAndSpawnFourMoreUntilTheLastCompletes(string level, int unlock)
    {
        Fly(level);
        Begin();
        // Scene "2" has two waves and scene "8" has eight. Three kills leave the wave number
        // alone, and the fourth lowers it by one. Every wave but the last brings exactly four new
        // aliens.
        for (int w = int.Parse(level); w > 0; w--)
        {
            Assert.False(PlayerController.levelcomplete);
            Kill(3, p.gameObject);
            Engine.Frame();
            Assert.Equal(w, PlayerController.wave);
            Kill(1, p.gameObject);
            Engine.Frame();
            Assert.Equal(w - 1, PlayerController.wave);
            if (w > 1) Assert.Equal(4, Engine.Objects.Count(o => o.GetComponent<EnemyDead>()));
        }
        // Finishing scene "2" saves an alien unlock of 3, while scene "8" saves nothing.
        Assert.Equal(unlock, PlayerPrefs.GetInt("alienlevelunlockcount"));
        Engine.Click(640, 370);
        Engine.Frame();
        Assert.Equal("alienmain", Application.loadedLevelName);
    }

    [Fact]
    public void PlayerKillScores250OthersScoreNothingAndPlayerDeathEndsTheGame()
    {
        Fly("level5");
        Engine.Frame();
        GameManager game = Object.FindObjectOfType<GameManager>();
        // FlightView is expected to hold the cockpit camera as its only camera.
        Assert.Equal(new[] { GameObject.Find("Cockpit").GetComponent<Camera>() }, Object.FindObjectOfType<FlightView>().Cameras);
        Kill(1, p.gameObject);
        Engine.Frame();
        Kill(1, null);
        Engine.Frame();
        Kill(1, GameObject.Find("Alien"));
        Engine.Frame();
        // Only the kill credited to the player scores, at 250, while kills with a null or alien
        // killer score nothing. lev1.count still counts all three deaths.
        Assert.Equal(250, game.Score);
        Assert.Equal(1, game.Killed);
        Assert.Equal(3, lev1.count);
        p.GetComponent<PlayerDead>().OnDead(null);
        Engine.Frame();
        // Player death switches GameUI to mode 1 and destroys the plane.
        Assert.Equal(1, Object.FindObjectOfType<GameUI>().Mode);
        Assert.False(p);
    }

    [Fact]
    public void LevelMenuButtonsLoadTheirScenesOnAScaledScreen()
    {
        string[] scenes = { "scene", "scene1", "scene2" };
        Engine.AddScene("menu", () =>
        {
            main m = Make<main>("Menu");
            m.level1R = new Rect(0, 0, 100, 100);
            m.level2R = new Rect(200, 0, 100, 100);
            m.level3R = new Rect(400, 0, 100, 100);
        });
        Empty(scenes);
        Screen.width = 1920;
        Screen.height = 1200;
        for (int i = 0; i < 3; i++)
        {
            Engine.LoadScene("menu");
            // The rects are scaled by 1.5 on this screen, so their horizontal centres 50, 250 and
            // 450 become 75, 375 and 675. Input y counts up from the bottom, so 1125 is 75 below
            // the top of the screen.
            Engine.Click(75 + 300 * i, 1125);
            Engine.Frame();
            Assert.Equal(scenes[i], Application.loadedLevelName);
        }
    }

    [Fact]
    public void SpeedSliderAtFiveOrMoreSpeedsThePlaneUp()
    {
        slider s = Make<slider>("Plane");
        FlightSystem f = s.gameObject.AddComponent<FlightSystem>();
        s.sliderR = new Rect(0, 0, 100, 800);
        // On the 800-high slider a click at y 320 gives speed 10. A click at y 400 lets the speed
        // climb to just under 20 within one second.
        Engine.Click(50, 320);
        Engine.Run(1);
        Assert.Equal(10, f.MoveSpeed);
        Engine.Click(50, 400);
        Engine.Run(1);
        Assert.InRange(f.MoveSpeed, 19.5f, 20);
    }

    [Fact]
    public void Level7ShipMovesForwardAtTenUnitsPerSecond()
    {
        movinglev7 s = Make<movinglev7>("Ship");
        s.gameObject.AddComponent<Rigidbody>().useGravity = false;
        // Turning 90 degrees about y points forward along +x, so 2 s at 10 units per second ends
        // at (20, 0, 0).
        s.transform.rotation = Quaternion.Euler(0, 90, 0);
        Engine.Run(2);
        Assert.True(Vector3.Distance(new Vector3(20, 0, 0), s.transform.position) < 0.01f);
    }
}
