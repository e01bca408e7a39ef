/*
 * Marks a level finished when something enters this trigger. It pauses game time, shows the
 * mission-complete object, sets GameManager.complete, shows an interstitial ad if one is loaded,
 * and saves a PlayerPrefs unlock entry chosen by the current scene name. Start hides the panel and
 * fetches the ad beforehand.
 */
using UnityEngine;

public class AeroplaneStopPoint : MonoBehaviour {

	public GameObject missionComplete;

	// Use this for initialization
	void Start () {
		missionComplete.SetActive (false);
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.Fetch ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		// Time freezes for any collider, even one that fails the rigidbody check below.
		Time.timeScale = 0;

		// Only colliders with an attached rigidbody count as arriving.
		if(other.attachedRigidbody)
		{
			missionComplete.SetActive(true);
			GameManager.complete = true;

			// If no ad has loaded yet, nothing is shown.
			if (Heyzap.HZInterstitialAd.IsAvailable()) {
				Heyzap.HZInterstitialAd.Show ();
			}
		}

		// Each listed scene writes one key; for example, finishing "… (With UI) 1" stores level3 =
		// 2. Unlisted scenes save nothing.
		if (Application.loadedLevelName == "RCCDemo Scene (With UI)") {
			PlayerPrefs.SetInt ("level2", 1);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) 1") {
			PlayerPrefs.SetInt ("level3", 2);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) 2") {
			PlayerPrefs.SetInt ("level4", 3);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) 3") {
			PlayerPrefs.SetInt ("level5", 4);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) 4") {
			PlayerPrefs.SetInt ("level6", 5);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) 5") {
			PlayerPrefs.SetInt ("level7", 6);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport]") {
			PlayerPrefs.SetInt ("desertLvl2", 11);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport] 1") {
			PlayerPrefs.SetInt ("desertLvl3", 12);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport] 2") {
			PlayerPrefs.SetInt ("desertLvl4", 13);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport] 3") {
			PlayerPrefs.SetInt ("desertLvl5", 14);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport] 4") {
			PlayerPrefs.SetInt ("desertLvl6", 15);
		}
		if (Application.loadedLevelName == "RCCDemo Scene (With UI) [Desert Airport] 5") {
			PlayerPrefs.SetInt ("desertLvl7", 16);
		}
	}
}
