/*
 * The main menu keeps a loading panel up for up to six seconds, showing a loading banner and
 * trying one interstitial, and closing that interstitial ends the wait at once. After that the
 * loading banner is swapped once for the main banner and the panel is hidden. Play removes both
 * banners and opens plane selection.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class MainMenu : MonoBehaviour
{


    public GameObject unlockButton;

    public GameObject loadingPanel;

    /// <summary>
    /// Seconds left on the loading panel; Start sets it to 6 and AdClose sets it to -1.
    /// </summary>
    float timer;
    bool adBool;
    int adIndex;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        adIndex = 0;

      
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial(); 	//Load Interstitial in BG at start 

        admob.Admob.Instance().interstitialEventHandler += AdClose;


        adBool = true;
        timer = 6;

        admob.Admob.Instance().removeBanner("gameplay");
        admob.Admob.Instance().removeBanner("s");
        admob.Admob.Instance().removeBanner("planeselection");


    }

    void Update()
    {
        timer -= Time.deltaTime;
        if (timer > 0)
        {
            // This runs on every countdown frame, so the banner call repeats until an interstitial
            // is shown; clearing adBool then stops both calls.
            if (adBool == true && PlayerPrefs.GetInt("ads") != 1)
            {
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "load");

                if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }

        if (timer <= 0)
        {
            // adIndex makes the banner swap happen only on the first frame after the countdown
            // ends.
            if (adIndex == 0)
            {
                admob.Admob.Instance().removeBanner("load");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "main");
                adIndex++;
            }
            loadingPanel.SetActive(false);
        }
        // An ads pref of 1 hides the unlock button.
        if (PlayerPrefs.GetInt("ads") == 1)
        {
            unlockButton.SetActive(false);
        }
       
    }

    public void Play()
    {

        admob.Admob.Instance().removeBanner("main");
       
        admob.Admob.Instance().removeBanner("load");
        Application.LoadLevel("PlaneSelection");
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }


    void AdClose(string eventName, string msg)
    {
        if (eventName == admob.AdmobEvent.onAdClosed)
        {
            // A value of -1 ends the countdown on the next Update, and a new interstitial is
            // requested for later use.
            timer = -1;
            admob.Admob.Instance().loadInterstitial(); //Load another Interstitial in background
        }
    }

    // The ad plugin outlives the scene, so the close handler goes with this screen.
    void OnDestroy()
    {
        admob.Admob.Instance().interstitialEventHandler -= AdClose;
    }


}
