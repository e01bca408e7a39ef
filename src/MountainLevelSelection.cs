/*
 * On the mountain level selection, each frame shows or hides every lock from the LevelN pref that
 * GuiManager sets when the previous level is completed, with lock2 through lock8 following Level9
 * through Level15. Choosing a level shows at most one interstitial per visit, raises the loading
 * panel and a loading banner, and loads the named scene after startWait seconds. Closing an
 * interstitial sets startWait to 0 and requests another. back returns to mode selection.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using GooglePlayGames;
using GoogleMobileAds.Common;
using Com.Google.Android.Gms.Games;
using Com.Google.Android.Gms.Common.Api;

public class MountainLevelSelection : MonoBehaviour
{
    public GameObject unlockButton;
    public GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8;

    public GameObject loading;

    /// <summary>
    /// Read when Load begins its wait, so a change made by AdClose only shortens waits that start
    /// after it.
    /// </summary>
    float startWait = 6;

    bool adBool;

    // Use this for initialization
    void Start()
    {
        adBool = true;
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial(); 	//Load Interstitial in BG at start 
        admob.Admob.Instance().interstitialEventHandler += AdClose;
        // Banners from gameplay and the other selection screens are removed around this screen's
        // banner s, which GuiManager.Start removes when a level opens.
        admob.Admob.Instance().removeBanner("gameplay");

        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "s");
        admob.Admob.Instance().removeBanner("planeselection");
        admob.Admob.Instance().removeBanner("mode");

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            lock2.SetActive(false);
        }
        else
        {
            lock2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            lock3.SetActive(false);
        }
        else
        {
            lock3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            lock4.SetActive(false);
        }
        else
        {
            lock4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            lock5.SetActive(false);
        }
        else
        {
            lock5.SetActive(true);
        }


        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            lock6.SetActive(false);
        }
        else
        {
            lock6.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            lock7.SetActive(false);
        }
        else
        {
            lock7.SetActive(true);
        }

        // Level15 also controls the unlock button, which stays visible until that level is
        // unlocked.
        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            lock8.SetActive(false);
            unlockButton.SetActive(false);
        }
        else
        {
            lock8.SetActive(true);
            unlockButton.SetActive(true);
        }




    }

    /// <summary>
    /// num is passed straight to Application.LoadLevel, so it must be a scene name in the build.
    /// </summary>
    public void Levels(string num)
    {
        if (adBool == true && PlayerPrefs.GetInt("ads") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                adBool = false;
            }
        }

        admob.Admob.Instance().removeBanner("s");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "load");
        loading.SetActive(true);
        StartCoroutine(Load(num));



    }
    IEnumerator Load(string no)
    {
        // WaitForSeconds counts scaled time, so a nonzero wait never ends while timeScale is 0.
        yield return new WaitForSeconds(startWait);
        Application.LoadLevel(no);
        yield return null;
        // The load banner is also removed by GuiManager.Start in the loaded level.
        admob.Admob.Instance().removeBanner("load");
    }



    void AdClose(string eventName, string msg)
    {
        if (eventName == admob.AdmobEvent.onAdClosed)
        {
            startWait = 0;
            admob.Admob.Instance().loadInterstitial(); //Load another Interstitial in background
        }
    }

    // The ad plugin outlives the scene, so the close handler goes with this screen.
    void OnDestroy()
    {
        admob.Admob.Instance().interstitialEventHandler -= AdClose;
    }

    public void back()
    {
        admob.Admob.Instance().removeBanner("s");
        // Unlike in Levels, this interstitial is not limited by adBool.
        if (PlayerPrefs.GetInt("ads") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
            }
        }
        Application.LoadLevel("ModeSelection");
    }


}
