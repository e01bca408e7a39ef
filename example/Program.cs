// The start: does the engine's part for the game's main flow on the Unity stand-in. It registers the
// scenes the flow passes through, built in code with the objects and inspector values their scripts
// need, then plays as a user would. Everything printed comes from the scripts and the stand-ins.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Each lambda builds one scene's objects in code and sets the inspector fields its script
        // reads, in place of what a scene file would hold.
        Engine.AddScene("MainMenu", () =>
        {
            MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
            menu.unlockButton = new GameObject("UnlockButton");
            menu.loadingPanel = new GameObject("LoadingPanel");
        });
        Engine.AddScene("PlaneSelection", () =>
        {
            CarSelection selection = new GameObject("PlaneSelection").AddComponent<CarSelection>();
            selection.cam = new GameObject("Camera").transform;
            selection.BuyText = new GameObject("BuyText").AddComponent<Text>();
            // Three spots in a row along x, at 0, 40 and 80 (40 * i), all at y 5 and z -10.
            selection.pos = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                selection.pos[i] = new GameObject("Spot" + (i + 1));
                selection.pos[i].transform.position = new Vector3(40 * i, 5, -10);
            }
            selection.selectButton = new GameObject("SelectButton");
            selection.unlockButton = new GameObject("UnlockButton");
        });
        Engine.AddScene("ModeSelection", () => new GameObject("ModeSelection").AddComponent<startgame>());
        Engine.AddScene("ModeSelection[Mountain]", () =>
        {
            MountainLevelSelection levels = new GameObject("LevelSelection").AddComponent<MountainLevelSelection>();
            levels.unlockButton = new GameObject("UnlockButton");
            levels.lock2 = new GameObject("Lock2");
            levels.lock3 = new GameObject("Lock3");
            levels.lock4 = new GameObject("Lock4");
            levels.lock5 = new GameObject("Lock5");
            levels.lock6 = new GameObject("Lock6");
            levels.lock7 = new GameObject("Lock7");
            levels.lock8 = new GameObject("Lock8");
            levels.loading = new GameObject("LoadingPanel");
            // Starts inactive. In Unity, GameObject.Find returns only active objects, so a search
            // by this name misses the panel while it stays off.
            levels.loading.SetActive(false);
        });
        // Level8 is the scene name the level selection is given when the user taps Level 1 below,
        // and BuildLevel lays it out.
        Engine.AddScene("Level8", BuildLevel);

        Engine.LoadScene("MainMenu");
        Scene();
        // Any open interstitial is closed a second in. Then frames run, and are counted, until no
        // active object named LoadingPanel is found, whether it was turned off or destroyed.
        CloseAd();
        int frames = 0;
        while (GameObject.Find("LoadingPanel")) { Engine.Frame(); frames++; }
        Console.WriteLine("  loading panel gone " + frames + " frame(s) after the close");

        // Tap waits for a scene change by default, so Play, Select, Mountain and Level 1 wait for
        // their next scene. Next and Previous pass false because they stay in the plane selection.
        Tap("Play", () => UnityEngine.Object.FindObjectOfType<MainMenu>().Play());
        CarSelection planes = UnityEngine.Object.FindObjectOfType<CarSelection>();
        Tap("Next", planes.Next, false);
        Console.WriteLine("  plane 2: \"" + planes.BuyText.text + "\", select button shown: " + planes.selectButton.activeSelf);
        Tap("Previous", planes.Previous, false);
        Console.WriteLine("  plane 1: select button shown: " + planes.selectButton.activeSelf + ", camera at " + planes.cam.position);
        Tap("Select", planes.Select);
        Console.WriteLine("  CarNo = " + PlayerPrefs.GetInt("CarNo"));
        Tap("Mountain", UnityEngine.Object.FindObjectOfType<startgame>().ModeMountain);
        Console.WriteLine("  level 2 locked: " + UnityEngine.Object.FindObjectOfType<MountainLevelSelection>().lock2.activeSelf);
        // CloseAd runs inside the tap, a second after Levels is called. If Level8 has loaded
        // during that second, Tap's frame loop ends at once and only its two-second settle
        // follows.
        Tap("Level 1", () => { UnityEngine.Object.FindObjectOfType<MountainLevelSelection>().Levels("Level8"); CloseAd(); });

        // Finds an active object tagged Player. BuildLevel tags all three planes, and the search
        // skips inactive ones.
        GameObject plane = GameObject.FindGameObjectWithTag("Player");
        GameObject stop = GameObject.Find("StopPoint");
        Console.WriteLine("> fly " + plane.name + " from " + plane.transform.position + " to the stop point");
        // The plane gets 25 units per second straight at the stop point at (0, 0, 100), and frames
        // run until it is within 1 unit. Example: from the origin it covers the 100 units in about
        // 4 seconds.
        plane.GetComponent<Rigidbody>().velocity = (stop.transform.position - plane.transform.position).normalized * 25;
        while (Vector3.Distance(plane.transform.position, stop.transform.position) > 1) Engine.Frame();
        stop.SendMessage("OnTriggerEnter", plane.GetComponent<Collider>());
        Engine.Frame();
        Console.WriteLine("  mission complete shown: " + GameObject.Find("MissionComplete").activeSelf + ", time scale " + Time.timeScale);
        Console.WriteLine("  Level9 = " + PlayerPrefs.GetInt("Level9"));

        Tap("Next", UnityEngine.Object.FindObjectOfType<GuiManager>().Next);
        // A second trip into the mountain levels reads lock2 again, so it can be set beside the
        // value printed before Level9 was saved.
        Tap("Mountain", UnityEngine.Object.FindObjectOfType<startgame>().ModeMountain);
        Console.WriteLine("  level 2 locked: " + UnityEngine.Object.FindObjectOfType<MountainLevelSelection>().lock2.activeSelf);
    }

    /// <summary>Level8: the gameplay HUD with its panels, time bar, camera and planes, and the stop point.</summary>
    static void BuildLevel()
    {
        GuiManager gui = new GameObject("GuiManager").AddComponent<GuiManager>();
        gui.pausePanel = new GameObject("PausePanel");
        gui.pausePanel.SetActive(false);
        gui.levelFailPanel = new GameObject("LevelFailPanel");
        gui.levelFailPanel.SetActive(false);
        gui.startPoint = new GameObject("StartPoint");
        gui.value = 0.001f;
        gui.timeimg = new GameObject("TimeBar").AddComponent<Image>();
        gui.rccCam = new GameObject("Camera").AddComponent<Camera>();
        // Unity's Camera.main returns the first enabled camera tagged MainCamera, so scripts
        // asking for the main camera get this one.
        gui.rccCam.tag = "MainCamera";
        gui.Planes = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            gui.Planes[i] = Engine.Prefab("Plane" + (i + 1));
            // Tagged Player for the search in Main. It gets a Rigidbody with gravity off, so the
            // velocity set there keeps it level, and a BoxCollider to hand to the trigger.
            gui.Planes[i].tag = "Player";
            gui.Planes[i].AddComponent<Rigidbody>().useGravity = false;
            gui.Planes[i].AddComponent<BoxCollider>();
        }
        AeroplaneStopPoint stop = new GameObject("StopPoint").AddComponent<AeroplaneStopPoint>();
        stop.transform.position = new Vector3(0, 0, 100);
        stop.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        stop.missionComplete = new GameObject("MissionComplete");
    }

    /// <summary>The user closes the interstitial on screen a second after it shows.</summary>
    static void CloseAd()
    {
        Engine.Run(1);
        Console.WriteLine("> close the interstitial");
        admob.Admob.CloseInterstitial();
    }

    /// <summary>A user's tap, then the frames until the screen settles.</summary>
    static void Tap(string button, Action onClick, bool loadsScene = true)
    {
        Console.WriteLine("> " + button);
        // The scene name is read before the click so a change can be seen. With loadsScene true,
        // frames run until the name differs, at most 600 of them. Two seconds run either way, and
        // the scene is printed only if it changed. Example: Next passes false, so the loop runs no
        // frames.
        string scene = Application.loadedLevelName;
        onClick();
        for (int i = 0; i < 600 && loadsScene && scene == Application.loadedLevelName; i++) Engine.Frame();
        Engine.Run(2);
        if (scene != Application.loadedLevelName) Scene();
    }

    static void Scene()
    {
        Console.WriteLine("[scene] " + Application.loadedLevelName);
    }
}
