/*
 * Runs one gameplay level. It spawns the saved vehicle choice and drains a time bar each frame. On
 * time-out or a collision it shows the fail panel, one interstitial from the first ready ad
 * network and a fail banner. Completion arrives through the static GameManager.complete flag and
 * unlocks the next level by writing a LevelN pref that the level selection screens read. Banners
 * are tracked by string tags shared across screens, so each handler removes tags other screens may
 * have left before it shows its own.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;




public class GuiManager : MonoBehaviour
{




    public GameObject pausePanel, levelFailPanel, startPoint;


    public float value;
    /// <summary>
    /// fillAmount, from 0 to 1, is the remaining time. Unity clamps it to that range, so once
    /// drained it stays at 0 and the fail branch runs on every later frame.
    /// </summary>
    public Image timeimg;

    public Camera rccCam;

    /// <summary>
    /// Set in Start from the object tagged Player, not from the instance that Awake creates.
    /// </summary>
    public Transform plane;

    /// <summary>
    /// Indexed by the saved CarNo pref, and an index outside the array throws in Awake, so saved
    /// values must stay within this array's length.
    /// </summary>
    public GameObject[] Planes;

    /// <summary>
    /// 0 until the fail banner has been shown; this stops the fail branch, which repeats every
    /// frame, from showing it again.
    /// </summary>
    int adIndex;
    public int currentIndex;

    /// <summary>
    /// adBool limits the pause interstitial and adBool1 the fail interstitial to one per scene
    /// load; Start sets both to true.
    /// </summary>
    bool adBool, adBool1;

    void Awake()
    {


        currentIndex = PlayerPrefs.GetInt("CarNo");

        // Spawned in Awake, which runs before any Start, so the Player-tagged lookup in Start
        // comes after the spawn.
        Instantiate(Planes[currentIndex], startPoint.transform.position, startPoint.transform.rotation);

    }

    void Start()
    {
        adIndex = 0;
        // timeScale is global and survives a scene load, so a restart from the pause panel would
        // otherwise begin frozen at 0.
        Time.timeScale = 1;

        adBool = true;
        adBool1 = true;
        // The stop point sets the static complete flag and FailCollider the static fail flag in any
        // scene, so ones left from another scene are cleared here; a fail then stays until the
        // scene is left.
        GameManager.complete = false;
        FailCollider.collided = false;

        plane = GameObject.FindGameObjectWithTag("Player").transform;

        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        

        // The other networks are started and prefetched here so an interstitial may be ready when
        // the level is failed or paused.
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        // Banners tagged by earlier screens, such as the level selection's s and load, are removed
        // so they do not stay over gameplay.
        admob.Admob.Instance().removeBanner("s");
        admob.Admob.Instance().removeBanner("load");
        admob.Admob.Instance().removeBanner("load1");
        admob.Admob.Instance().removeBanner("planeselection");
    }

    void Update()
    {
        // value is subtracted per frame, not per second, so the drain depends on frame rate: with
        // value 0.001 a full bar empties in 1000 frames, about 16.7 s at 60 fps. It stops while
        // time is stopped (paused, or the level completed).
        if (Time.timeScale > 0)
        {
            timeimg.fillAmount -= value;
        }

        // Neither the empty bar nor the collision flag is reset before the scene reloads, so once
        // this condition is met the block runs every frame.
        if (timeimg.fillAmount <= 0 || FailCollider.collided == true)
        {
            // An ads pref of 1 skips interstitials. Networks are tried in the order Heyzap, Unity
            // Ads, StartApp, and adBool1 is cleared whichever one is used, so only one shows.
            if (adBool1 == true && PlayerPrefs.GetInt("ads") != 1)
            {
                if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                    Heyzap.HZInterstitialAd.Show();
                    Heyzap.HZInterstitialAd.Fetch();
                    adBool1 = false;
                }

                else if (UnityEngine.Advertisements.Advertisement.IsReady())
                {
                    UnityEngine.Advertisements.Advertisement.Show();
                    adBool1 = false;
                }

                else
                {
                    StartApp.StartAppWrapper.showAd();
                    StartApp.StartAppWrapper.loadAd();
                    adBool1 = false;
                }
            }
            // LookAt followed by a local leftward move of 3 units per second swings the camera
            // around the plane. At 60 fps that is 0.05 units per frame, and it stops while
            // timeScale is 0.
            rccCam.transform.LookAt(plane);
            rccCam.transform.Translate(Vector3.left * (Time.deltaTime * 3));

            levelFailPanel.SetActive(true);
            // Removed on every failed frame, while adIndex lets the fail banner f show only on the
            // first one.
            admob.Admob.Instance().removeBanner("gameplay");

            if (adIndex == 0)
            {
                admob.Admob.Instance().showBannerRelative(admob.AdSize.IABBanner, admob.AdPosition.BOTTOM_CENTER, 0, "f");
                adIndex++;
            }
        }





        // Only the branch matching the current scene name runs, setting the next level's pref to
        // 1. For example, completing Level9 sets Level10, which hides lock3 in the mountain
        // selection. Level24 has no branch.
        if (GameManager.complete == true)
        {
            if (Application.loadedLevelName == "Level1")
            {
                PlayerPrefs.SetInt("Level2", 1);
            }

            if (Application.loadedLevelName == "Level2")
            {
                PlayerPrefs.SetInt("Level3", 1);
            }

            if (Application.loadedLevelName == "Level3")
            {
                PlayerPrefs.SetInt("Level4", 1);
            }

            if (Application.loadedLevelName == "Level4")
            {
                PlayerPrefs.SetInt("Level5", 1);
            }
            if (Application.loadedLevelName == "Level5")
            {
                PlayerPrefs.SetInt("Level6", 1);
            }
            if (Application.loadedLevelName == "Level6")
            {
                PlayerPrefs.SetInt("Level7", 1);
            }
            if (Application.loadedLevelName == "Level7")
            {
                PlayerPrefs.SetInt("Level8", 1);
            }
            if (Application.loadedLevelName == "Level8")
            {
                PlayerPrefs.SetInt("Level9", 1);
            }


            if (Application.loadedLevelName == "Level9")
            {
                PlayerPrefs.SetInt("Level10", 1);
            }

            if (Application.loadedLevelName == "Level10")
            {
                PlayerPrefs.SetInt("Level11", 1);
            }


            if (Application.loadedLevelName == "Level11")
            {
                PlayerPrefs.SetInt("Level12", 1);
            }


            if (Application.loadedLevelName == "Level12")
            {
                PlayerPrefs.SetInt("Level13", 1);
            }

            if (Application.loadedLevelName == "Level13")
            {
                PlayerPrefs.SetInt("Level14", 1);
            }

            if (Application.loadedLevelName == "Level14")
            {
                PlayerPrefs.SetInt("Level15", 1);
            }

            if (Application.loadedLevelName == "Level15")
            {
                PlayerPrefs.SetInt("Level16", 1);
            }

            if (Application.loadedLevelName == "Level16")
            {
                PlayerPrefs.SetInt("Level17", 1);
            }

            if (Application.loadedLevelName == "Level17")
            {
                PlayerPrefs.SetInt("Level18", 1);
            }

            if (Application.loadedLevelName == "Level18")
            {
                PlayerPrefs.SetInt("Level19", 1);
            }

            if (Application.loadedLevelName == "Level19")
            {
                PlayerPrefs.SetInt("Level20", 1);
            }

            if (Application.loadedLevelName == "Level20")
            {
                PlayerPrefs.SetInt("Level21", 1);
            }

            if (Application.loadedLevelName == "Level21")
            {
                PlayerPrefs.SetInt("Level22", 1);
            }

            if (Application.loadedLevelName == "Level22")
            {
                PlayerPrefs.SetInt("Level23", 1);
            }

            if (Application.loadedLevelName == "Level23")
            {
                PlayerPrefs.SetInt("Level24", 1);
            }




            // Clearing the flag makes the unlock run once per completion rather than every frame.
            GameManager.complete = false;
        }

    }



    /// <summary>
    /// Setting timeScale to 0 stops the time-bar drain in Update; the gameplay banner is swapped
    /// for the pause banner p.
    /// </summary>
    public void Pause()
    {
        pausePanel.SetActive(true);
        Time.timeScale = 0;
        admob.Admob.Instance().removeBanner("gameplay");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.IABBanner, admob.AdPosition.BOTTOM_CENTER, 0, "p");

        // Here Unity Ads is tried before Heyzap. The StartApp fallback leaves adBool true, so it
        // can show again at each later pause.
        if (adBool == true && PlayerPrefs.GetInt("ads") != 1)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
                adBool = false;
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
                adBool = false;
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    public void Resume()
    {
        Time.timeScale = 1;
        pausePanel.SetActive(false);
        admob.Admob.Instance().removeBanner("p");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "gameplay");
    }

    public void Restart()
    {
        admob.Admob.Instance().removeBanner("c");
        admob.Admob.Instance().removeBanner("p");
        admob.Admob.Instance().removeBanner("f");

        // Reloading the current scene runs Start again, which resets time, both static flags and
        // both ad guards.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void MainMenu()
    {
        admob.Admob.Instance().removeBanner("load");
        admob.Admob.Instance().removeBanner("load1");
        admob.Admob.Instance().removeBanner("gameplay");
        admob.Admob.Instance().removeBanner("c");
        admob.Admob.Instance().removeBanner("p");
        admob.Admob.Instance().removeBanner("f");
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// The stop point stops time on completion; it is restored here as Resume does, or the level
    /// selections' timed loads would never finish.
    /// </summary>
    public void Next()
    {
        Time.timeScale = 1;
        admob.Admob.Instance().removeBanner("c");
        Application.LoadLevel("ModeSelection");
    }

}
