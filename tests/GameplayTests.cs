/*
 * Exercises the in-level scripts against the test engine: the plane level's GUI manager with its
 * stop point and fail collider, the checkpoint arrow and respawn flow, the parking checkpoint
 * counter, and the pedal swap. LoadLevel3 registers a Level3 scene and the menu scenes the level
 * can move to, then loads it. The Level3 factory reassigns gm and stop on every load, so after a
 * reload or Restart they refer to the new scene's objects. Tests move time with Engine.Frame,
 * Frames and Run. They read results from PlayerPrefs, Time.timeScale, the shared Log and the AdMob
 * banner list, and set static flags before loading because the scripts read them.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest
{
    GuiManager gm;
    AeroplaneStopPoint stop;

    /// <summary>
    /// drain is copied into gm.value; with 0.25 the first test sees the time bar's fillAmount at
    /// 0.5 when it checks it.
    /// </summary>
    void LoadLevel3(float drain)
    {
        // Three Player-tagged prefabs with a rigidbody and box collider each; with CarNo saved as
        // 2 the level spawns P2(Clone).
        GameObject[] planes = new[] { "P0", "P1", "P2" }.Select(n => { var p = Engine.Prefab(n); p.tag = "Player"; p.AddComponent<Rigidbody>(); p.AddComponent<BoxCollider>(); return p; }).ToArray();
        Engine.AddScene("Level3", () =>
        {
            // pausePanel and levelFailPanel start inactive so the tests can see when the manager
            // turns them on.
            gm = SelectionTests.Fill(Make<GuiManager>("Gui"), "pausePanel", "levelFailPanel");
            // The spawned plane is expected at this start point's position.
            gm.startPoint.transform.position = new Vector3(1, 2, 3);
            gm.Planes = planes;
            gm.value = drain;
            gm.timeimg = Make<Image>("Bar");
            gm.rccCam = Make<Camera>("Cam");
            stop = SelectionTests.Fill(Make<AeroplaneStopPoint>("Stop"));
            Make<FailCollider>("Rock");
        });
        // MainMenu is empty and ModeSelection holds a mountain level selector; these are the
        // scenes the manager's MainMenu and Next buttons lead to.
        Empty("MainMenu");
        Engine.AddScene("ModeSelection", () => SelectionTests.Fill(Make<MountainLevelSelection>("Sel")));
        // CarNo has to be saved before LoadScene, because the spawned plane is already asserted
        // right after the load.
        PlayerPrefs.SetInt("CarNo", 2);
        Engine.LoadScene("Level3");
    }

    [Fact]
    public void GameplaySpawnsSavedPlaneFailsWhenTimeRunsOutPausesAndUnlocksNextLevel()
    {
        GameManager.complete = true; // left by an airport mission's stop point
        LoadLevel3(0.25f);
        GameObject plane = GameObject.FindGameObjectWithTag("Player");
        Assert.Equal("P2(Clone)", plane.name);
        Assert.True(plane.transform.position == new Vector3(1, 2, 3));
        // Two frames in, the level is still running and Level4 has not been unlocked.
        Engine.Frames(2);
        Assert.Equal(0, PlayerPrefs.GetInt("Level4"));
        // Pausing shows the pause panel, sets timeScale to 0 and logs a Unity Ads ad.
        gm.Pause();
        Engine.Frames(3);
        Assert.Equal(0.5f, gm.timeimg.fillAmount);
        Assert.True(gm.pausePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("[unityads] ad shown", Log);
        // Resume hides the panel, sets timeScale back to 1 and adds the gameplay banner.
        gm.Resume();
        Assert.False(gm.pausePanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("gameplay", admob.Admob.Banners);
        // One frame after resuming the level has not failed; two frames later the time has run out
        // and the fail panel is on.
        Engine.Frame();
        Assert.False(gm.levelFailPanel.activeSelf);
        Vector3 cam = gm.rccCam.transform.position;
        Engine.Frames(2);
        Assert.True(gm.levelFailPanel.activeSelf);
        // Over those two frames the camera moved 0.1 units, compared to two decimal places.
        Assert.Equal(0.1f, Vector3.Distance(cam, gm.rccCam.transform.position), 2);
        // Failure replaces the banners with the single f banner and shows one interstitial, which
        // together with the earlier ad gives two matches.
        Assert.Equal(new[] { "f" }, admob.Admob.Banners.ToArray());
        Assert.Equal(2, Regex.Matches(Log, "interstitial shown|ad shown").Count);
        // The reload reruns the scene factory, so the player has to be found again after a frame.
        Engine.LoadScene("Level3");
        Engine.Frame();
        // A Player trigger at the stop point completes the mission: the panel appears, Level4
        // becomes 1, the fail panel stays off and GameManager.complete is cleared.
        stop.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>());
        Engine.Frames(4);
        Assert.True(stop.missionComplete.activeSelf);
        Assert.False(gm.levelFailPanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
        Assert.False(GameManager.complete);
        // Next loads ModeSelection; its selector then loads Level3, and Run covers the selector's
        // delay before that load.
        gm.Next();
        Engine.Frame();
        Object.FindObjectOfType<MountainLevelSelection>().Levels("Level3");
        Engine.Run(6.1f);
        Assert.Equal("Level3", Application.loadedLevelName);
        gm.MainMenu();
        Engine.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void GameplayFailColliderWithAdsRemovedShowsNoAdAndRestartRestoresTime()
    {
        // ads set to 1 removes ads, so neither failure nor pause may log an ad or interstitial.
        PlayerPrefs.SetInt("ads", 1);
        LoadLevel3(0);
        Engine.Frame();
        // OnCollisionEnter is sent directly with a Collision for the player; the collider sets its
        // static collided flag and the fail panel is on after one frame.
        Object.FindObjectOfType<FailCollider>().SendMessage("OnCollisionEnter", new Collision(GameObject.FindGameObjectWithTag("Player")));
        Engine.Frame();
        Assert.True(gm.levelFailPanel.activeSelf);
        Assert.True(FailCollider.collided);
        gm.Pause();
        Assert.DoesNotMatch("(ad|interstitial) shown", Log);
        GuiManager old = gm;
        // Restart reloads the level: a new GuiManager exists, timeScale is 1 again and the fail
        // panel is hidden.
        gm.Restart();
        Engine.Frames(2);
        Assert.NotSame(old, gm);
        Assert.Equal(1, Time.timeScale);
        Assert.False(gm.levelFailPanel.activeSelf);
    }

    /// <summary>
    /// Completion writes a unlock value that depends on the scene: key level3 becomes 2 in the
    /// first scene, and desertLvl7 becomes 16 in the desert airport scene.
    /// </summary>
    [Theory]
    [InlineData("RCCDemo Scene (With UI) 1", "level3", 2)]
    [InlineData("RCCDemo Scene (With UI) [Desert Airport] 5", "desertLvl7", 16)]
    public void StopPointStopsTimeCompletesAndUnlocksNextAirport(string scene, string key, int value)
    {
        Engine.AddScene(scene, () => stop = SelectionTests.Fill(Make<AeroplaneStopPoint>("Stop")));
        Engine.LoadScene(scene);
        // complete is cleared after loading, so the later assertion shows the trigger set it.
        GameManager.complete = false;
        Engine.Frame();
        Assert.False(stop.missionComplete.activeSelf);
        // The plane is untagged, so the stop point reacts to any collider here.
        GameObject plane = new GameObject("Plane");
        plane.AddComponent<Rigidbody>();
        stop.SendMessage("OnTriggerEnter", plane.AddComponent<BoxCollider>());
        // Completion happens inside OnTriggerEnter itself: timeScale is 0 and the panel is on
        // without another frame.
        Assert.Equal(0, Time.timeScale);
        Assert.True(stop.missionComplete.activeSelf);
        Assert.True(GameManager.complete);
        Assert.Contains("[heyzap] interstitial shown", Log);
        Assert.Equal(value, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void CheckpointsTurnTheArrowPassAndRespawnOnlyAfterAFinishedAd()
    {
        Engine.AddScene("Track", () =>
        {
            // respawnPanel starts inactive so the effect of RespwanButton can be seen.
            CheckPoints c = SelectionTests.Fill(Make<CheckPoints>("Arrow"), "respawnPanel");
            c.arrowScript = true;
            // Checkpoints at (-20,0,20), (20,0,20) and (20,0,40), yawed 90, 180 and 270 degrees.
            c.checkPoints = new[] { new Vector3(-20, 0, 20), new Vector3(20, 0, 20), new Vector3(20, 0, 40) }
                .Select((p, i) => { var r = Make<Renderer>("CP"); r.transform.position = p; r.transform.rotation = Quaternion.Euler(0, 90 * i + 90, 0); return r.transform; }).ToArray();
            new GameObject("Car").tag = "Player";
        });
        Engine.LoadScene("Track");
        Engine.Frame();
        CheckPoints cp = Object.FindObjectOfType<CheckPoints>();
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        Engine.Frames(10);
        // From the origin the arrow faces checkpoint 0: (-20,0,20) normalised is (-1,0,1)/√2.
        Assert.True(cp.transform.forward == new Vector3(-1, 0, 1).normalized);
        Time.timeScale = 0; // a second wall crash
        // Respawning puts timeScale back to 1 and moves the car onto checkpoint 0.
        cp.Respawning();
        Assert.Equal(1, Time.timeScale);
        Assert.True(car.transform.position == cp.checkPoints[0].position);
        // The car on checkpoint 0 passes it: its renderer is disabled, and ten frames later the
        // arrow faces checkpoint 1, direction (1,0,1).
        Engine.Frame();
        Assert.False(cp.checkPoints[0].GetComponent<Renderer>().enabled);
        Engine.Frames(10);
        Assert.True(cp.transform.forward == new Vector3(1, 0, 1).normalized);
        // RespwanButton only opens the panel. A skipped ad then leaves the panel and car alone,
        // and a finished ad closes the panel and puts the car on checkpoint 0 with its rotation.
        cp.RespwanButton();
        Assert.True(cp.respawnPanel.activeSelf);
        car.transform.position = new Vector3(5, 0, 30);
        Advertisement.nextResult = ShowResult.Skipped;
        cp.Respawning();
        Assert.True(cp.respawnPanel.activeSelf);
        Assert.True(car.transform.position == new Vector3(5, 0, 30));
        Advertisement.nextResult = ShowResult.Finished;
        cp.Respawning();
        Assert.False(cp.respawnPanel.activeSelf);
        Assert.True(car.transform.position == cp.checkPoints[0].position);
        Assert.True(Quaternion.Angle(car.transform.rotation, cp.checkPoints[0].rotation) < 1);
        // Driving onto checkpoints 1 and 2, the last one, must log no exception.
        foreach (Transform t in cp.checkPoints.Skip(1)) { car.transform.position = t.position; Engine.Frames(2); }
        Assert.DoesNotContain("Exception", Log);
        Time.timeScale = 0;
        // Restarting also restores timeScale and reloads Track, so a new CheckPoints exists after
        // a frame.
        cp.Restarting();
        Assert.Equal(1, Time.timeScale);
        Engine.Frame();
        Assert.NotSame(cp, Object.FindObjectOfType<CheckPoints>());
    }

    [Fact]
    public void CounterShowsParkingAndWallCrashesHoldRespawnThenStopTime()
    {
        CheckPointCounter c = null;
        Engine.AddScene("Park", () =>
        {
            c = SelectionTests.Fill(Make<CheckPointCounter>("Car"));
            c.gameObject.AddComponent<Rigidbody>();
            // totalCounter 2: two CheckPoint-tagged gate entries are needed before the parking
            // point shows.
            c.totalCounter = 2;
            c.checkPoint1.transform.position = new Vector3(0, 0, 10);
            c.checkPoint2.transform.position = new Vector3(0, 0, 50);
        });
        Engine.LoadScene("Park");
        Collider gate = Make<BoxCollider>("Gate");
        gate.tag = "CheckPoint";
        // The same gate is entered twice, and the parking point stays hidden until both entries
        // are counted.
        for (int i = 0; i < 2; i++)
        {
            Engine.Frame();
            Assert.False(c.parkingPoint.activeSelf);
            c.SendMessage("OnTriggerEnter", gate);
        }
        Engine.Frame();
        Assert.True(c.parkingPoint.activeSelf);
        // A collider named Wall2 shows the message, stops the rigidbody and shows a Chartboost
        // GameOver interstitial by 3.9 s; by 4.1 s the message is gone and the car is on
        // checkpoint2.
        c.SendMessage("OnTriggerEnter", Make<BoxCollider>("Wall2"));
        Engine.Run(3.9f);
        Assert.True(c.screenShowMessage.activeSelf);
        Assert.True(c.GetComponent<Rigidbody>().velocity == Vector3.zero);
        Assert.Contains("[chartboost] interstitial GameOver shown", Log);
        Engine.Run(0.2f);
        Assert.False(c.screenShowMessage.activeSelf);
        Assert.True(c.transform.position == c.checkPoint2.transform.position);
        // A collider named Wall instead stops time at once, opens the respawn panel and puts the
        // car on checkpoint1.
        c.SendMessage("OnTriggerEnter", Make<BoxCollider>("Wall"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(c.respawnPanel.activeSelf);
        Assert.True(c.transform.position == c.checkPoint1.transform.position);
    }

    [Fact]
    public void PedalsSwapOnForwardingAndReversing()
    {
        ControlesScript p = null;
        Engine.AddScene("Drive", () => p = SelectionTests.Fill(Make<ControlesScript>("Pedals")));
        // Reverse starts true so the test can show that loading resets it, with the forward image
        // and accelerator showing.
        ControlesScript.Reverse = true;
        Engine.LoadScene("Drive");
        // The flags in order: Reverse, then the active states of reverseImg, forwardImg, accelator
        // and reversepadal.
        System.Func<bool[]> state = () => new[] { ControlesScript.Reverse, p.reverseImg.activeSelf, p.forwardImg.activeSelf, p.accelator.activeSelf, p.reversepadal.activeSelf };
        Assert.Equal(new[] { false, false, true, true, false }, state());
        // Forwarding turns Reverse on and shows the reverse image and pedal; Reversing turns them
        // back.
        p.Forwarding();
        Assert.Equal(new[] { true, true, false, false, true }, state());
        p.Reversing();
        Assert.Equal(new[] { false, false, true, true, false }, state());
    }
}
