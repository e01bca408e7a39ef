/*
 * Lets the player step through three car slots, moving the camera to each slot's marker and
 * allowing selection only once saved progress unlocks the slot. Next and Previous change
 * currentIndex, which Update reads every frame to move the camera and refresh the buttons; Select
 * stores it as "CarNo" before loading mode selection.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class CarSelection : MonoBehaviour {

	private int currentIndex;

	public Transform cam;
	public Text BuyText;
	public GameObject[] pos;
	public GameObject selectButton;
	public GameObject unlockButton;

	private int a;

	void Start () {

		// A time scale of 0 would make Time.deltaTime 0 and freeze the camera move in Update.
		Time.timeScale = 1f;
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().loadInterstitial ();
		admob.Admob.Instance ().removeBanner ("main");
		admob.Admob.Instance ().removeBanner ("load");
		admob.Admob.Instance ().removeBanner ("mode");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "planeselection");

	}

	void Update () {
	
		if (currentIndex == 0) {
			
			// MoveTowards moves at most 20 units per second, about 0.33 units a frame at 60 frames
			// per second, and stops exactly on the marker.
			cam.position = Vector3.MoveTowards (cam.transform.position, pos [0].transform.position, 20 * Time.deltaTime);
		
		} else if (currentIndex == 1) {

			cam.position = Vector3.MoveTowards (cam.transform.position, pos [1].transform.position, 20 * Time.deltaTime);

		} else if (currentIndex == 2) {
		
			cam.position = Vector3.MoveTowards (cam.transform.position, pos [2].transform.position, 20 * Time.deltaTime);
		
		}

		// Slot 0 is always selectable; slot 1 needs "Level10" set to 1 and slot 2 needs "Level16",
		// and until then the select button is hidden and the text says what to finish.
		if (currentIndex == 0)

			
		{
			selectButton.SetActive (true);
			BuyText.text = string.Empty;

		}

		else if (currentIndex == 1 && PlayerPrefs.GetInt ("Level10") != 1) {
		
			selectButton.SetActive (false);
			BuyText.text = "Complete Mountain First";
		
		} else if (currentIndex == 2 && PlayerPrefs.GetInt ("Level16") != 1) {
		
			selectButton.SetActive (false);
			BuyText.text = "Complete Desert First";
		}
		else if (currentIndex == 1 && PlayerPrefs.GetInt ("Level10") == 1) {
			
			unlockButton.SetActive (false);
			selectButton.SetActive (true);
			BuyText.text = string.Empty;
		} else if (currentIndex == 2 && PlayerPrefs.GetInt ("Level16") == 1) {
			
			unlockButton.SetActive (false);
			selectButton.SetActive (true);
			BuyText.text = string.Empty;
		}

		// With both flags set the unlock button is hidden on every slot.
		if ((PlayerPrefs.GetInt ("Level10") == 1) && (PlayerPrefs.GetInt ("Level16") == 1)) {
		
			unlockButton.SetActive (false);

		}



	}

	public void Next(){

		currentIndex += 1;

		// Next wraps: 2 becomes 3, which resets to 0.
		if (currentIndex >= 3)

			currentIndex = 0;

	}

	public void Previous(){

			currentIndex -= 1;
			// Previous does not wrap: from 0 it stays 0.
			if (currentIndex <= -1)
				currentIndex = 0;
	}

	public void back(){

		admob.Admob.Instance ().removeBanner ("planeselection");
		if(PlayerPrefs.GetInt ("ads") != 1)
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			}

		Application.LoadLevel ("MainMenu");


	}

	public void Select() 
	{

		admob.Admob.Instance ().removeBanner ("planeselection");
		PlayerPrefs.SetInt ("CarNo", currentIndex);
		Application.LoadLevel("ModeSelection");


	}






}
