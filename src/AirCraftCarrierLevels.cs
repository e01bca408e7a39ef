/*
 * Runs the screen for picking a level in one group: it shows or hides seven lock overlays from
 * saved progress flags, and it manages banner and interstitial ads. Start sets up the ads and
 * subscribes AdClose, and OnDestroy removes that subscription. Levels may show an interstitial,
 * swaps the banner and turns on the loading overlay. It then starts Load, which waits startWait
 * seconds before opening the chosen scene. AdClose is the only code that changes startWait.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AirCraftCarrierLevels : MonoBehaviour
{

    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject loading;

    /// <summary>
    /// True until the first interstitial shown from Levels, so a single instance of this screen
    /// shows at most one ad that way.
    /// </summary>
    bool adBool;

    /// <summary>
    /// Delay in seconds before a level loads. It drops to 0 once an interstitial is closed.
    /// </summary>
    float startWait = 6;


    void Start()
    {
        adBool = true;
        admob.Admob.Instance().initAdmob("ca-app-pub-0000000000000000/0000000001", "ca-app-pub-0000000000000000/0000000002");
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().interstitialEventHandler += AdClose;
        // Removes any banners left by other screens before showing this screen's own banner,
        // tagged "s".
        admob.Admob.Instance().removeBanner("load");
        admob.Admob.Instance().removeBanner("main");
        admob.Admob.Instance().removeBanner("mode");
        admob.Admob.Instance().removeBanner("planeselection");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "s");
    }



    // Update is called once per frame
    void Update()
    {
       
        // Runs every frame. A missing key reads as 0, so each level stays locked until its flag is
        // exactly 1; for example, Level16 = 1 hides lock2.
        if (PlayerPrefs.GetInt("Level16") == 1)
        {

            lock2.SetActive(false);

        }
        else
        {
            lock2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level17") == 1)
        {

            lock3.SetActive(false);

        }
        else
        {
            lock3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level18") == 1)
        {

            lock4.SetActive(false);

        }
        else
        {
            lock4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level19") == 1)
        {
           
            lock5.SetActive(false);

        }
        else
        {
            lock5.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level20") == 1)
        {

            lock6.SetActive(false);

        }
        else
        {
            lock6.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level21") == 1)
        {

            lock7.SetActive(false);

        }
        else
        {
            lock7.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level22") == 1)
        {

            lock8.SetActive(false);

        }
        else
        {
            lock8.SetActive(true);
        }

    }

    public void Levels(string num)
    {
        if (adBool == true)
        {

            // An "ads" value of 1 turns off interstitials here and in back.
            if (PlayerPrefs.GetInt("ads") != 1)
            {
                if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }



        }

        // Swaps the small banner for a medium rectangle tagged "load", which Load removes after
        // the scene change.
        admob.Admob.Instance().removeBanner("s");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "load");

        loading.SetActive(true);
        StartCoroutine(Load(num));

    }
    IEnumerator Load(string no)
    {
        // startWait is read when the wait begins, so an ad closed later does not shorten this
        // wait.
        yield return new WaitForSeconds(startWait);
        Application.LoadLevel(no);
        // Waits one frame after the level-load call before removing the banners.
        yield return null;
        admob.Admob.Instance().removeBanner("load");
        admob.Admob.Instance().removeBanner("planeselection");
    }

    void AdClose(string eventName, string msg)
    {

        if (eventName == admob.AdmobEvent.onAdClosed)
        {
            // Lets a later Load skip its delay, and loads the next interstitial.
            startWait = 0;
            admob.Admob.Instance().loadInterstitial();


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
        // Unlike Levels, this does not check adBool, so an ad can show here even after one was
        // already shown.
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
