/*
 * Shows which desert levels 2 through 8 are unlocked and loads a chosen one behind a loading
 * screen and ads. Update reads each "LevelN" flag every frame, hiding that level's lock when the
 * flag is 1. Levels shows an interstitial at most once per visit and swaps the top banner for a
 * medium rectangle, then the Load coroutine waits startWait seconds before loading the scene.
 * AdClose sets startWait to 0 and preloads the next interstitial when an ad is closed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using admob;

public class DesertLevelSelection : MonoBehaviour {

	public GameObject unlockButton;
	public GameObject lock2,lock3,lock4,lock5,lock6,lock7,lock8;
	public GameObject loading;
	private bool adBool;
	private float startWait = 6f;

	// Use this for initialization
	void Start () {

		adBool = true;
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().loadInterstitial ();
		// Added on every Start and removed on destroy. The handler acts only on onAdClosed events.
		admob.Admob.Instance ().interstitialEventHandler += this.AdClose;
		admob.Admob.Instance ().removeBanner ("gameplay");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "s");
		admob.Admob.Instance ().removeBanner ("planeselection");
		admob.Admob.Instance ().removeBanner ("mode");

	}
	
	// Update is called once per frame
	void Update () {
	
		if (PlayerPrefs.GetInt ("Level2") == 1) {
		
			lock2.SetActive (false);

		}

		else
			lock2.SetActive (true);


		if (PlayerPrefs.GetInt ("Level3") == 1) {

			lock3.SetActive (false);

		} else
			lock3.SetActive (true);


		if (PlayerPrefs.GetInt ("Level4") == 1) {

			lock4.SetActive (false);

		} else
			lock4.SetActive (true);

		if (PlayerPrefs.GetInt ("Level5") == 1) {

			lock5.SetActive (false);

		} else
			lock5.SetActive (true);


		if (PlayerPrefs.GetInt ("Level6") == 1) {

			lock6.SetActive (false);

		} else
			lock6.SetActive (true);



		if (PlayerPrefs.GetInt ("Level7") == 1) {

			lock7.SetActive (false);

		} else
			lock7.SetActive (true);



		if (PlayerPrefs.GetInt ("Level8") == 1) {

			// The unlock button follows the last lock: hidden once "Level8" is 1, shown otherwise.
			unlockButton.SetActive (false);
			lock8.SetActive (false);

		} else {
			lock8.SetActive (true);
			unlockButton.SetActive (true);

		}

	}

	public void Levels(string num)
	{
			

		// adBool turns false only after an interstitial is shown, so later calls on this screen
		// skip the ad; "ads" equal to 1 turns interstitials off entirely.
		if(adBool == true)
		if (PlayerPrefs.GetInt ("ads") != 1)
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			adBool = false;
		}
		admob.Admob.Instance ().removeBanner ("s");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "load1");

		loading.SetActive (true);
		StartCoroutine (Load(num));

	}

	IEnumerator Load(string no)
	{

		// By default this is 6 seconds; after an ad close it is 0.
		yield return new WaitForSeconds (startWait);

		Application.LoadLevel (no);
		yield return null;

		admob.Admob.Instance ().removeBanner ("load1");
		admob.Admob.Instance ().removeBanner ("load");
	}

	void AdClose(string eventName, string msg)
	{
		if (eventName == AdmobEvent.onAdClosed) {
			startWait = 0;
			Admob.Instance ().loadInterstitial ();
		}
	}

	// The ad plugin outlives the scene, so the close handler goes with this screen.
	void OnDestroy()
	{
		admob.Admob.Instance ().interstitialEventHandler -= this.AdClose;
	}

	public void back(){

		admob.Admob.Instance ().removeBanner ("s");
		// Same ad rule as Levels, but without the once-only flag.
		if(PlayerPrefs.GetInt ("ads") != 1)
		if (Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
		}
		Application.LoadLevel ("ModeSelection");
	}
}
