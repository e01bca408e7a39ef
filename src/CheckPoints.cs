/*
 * Tracks the car's progress through an ordered list of checkpoints and offers a respawn through a
 * rewarded ad. Each frame Update finds the object tagged "Player" and measures its distance to
 * checkPoints[currentIndex]; within 5 units it advances the index and hides the passed checkpoint.
 * With arrowScript set, this object also turns to face the current checkpoint. The respawn panel
 * leads to ShowAD, whose completion callback moves the car back to the last passed checkpoint.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;

public class CheckPoints : MonoBehaviour {

	public Transform[] checkPoints;

	public int currentIndex;

	public GameObject car;

	public GameObject respwanedCar;

	public int chkPntNo;

	public bool arrowScript;

	public bool adBool = true;

	public GameObject respawnPanel;

	void Start () {

		currentIndex = 0;
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();
	}

	void FixedUpdate () 
	{

		for (int a = 0; a == 4; a++) {
		
			checkPoints [chkPntNo] = GameObject.FindGameObjectWithTag("CheckPoints").transform;
		
		}

	}

	void Update () {

		// The car is looked up again every frame, so whichever object holds the tag now is used.
		respwanedCar = GameObject.FindGameObjectWithTag ("Player");

		car = GameObject.FindGameObjectWithTag ("Player");

		// Past the last checkpoint there is no target left.
		if (currentIndex >= checkPoints.Length)
			return;

		float distance = Vector3.Distance (checkPoints [currentIndex].transform.position, car.transform.position);
		if (arrowScript) {
			// The Slerp factor Time.deltaTime * 50 is about 0.83 at 60 frames per second, so the
			// arrow turns almost fully onto the target each frame.
			Quaternion lookOnLook = Quaternion.LookRotation (checkPoints [currentIndex].position - transform.position);
			transform.rotation = Quaternion.Slerp (transform.rotation, lookOnLook, Time.deltaTime * 50f);
			if (distance <= 5) {
				currentIndex++;
				checkPoints[currentIndex-1].GetComponent<Renderer>().enabled = false;

			}

			
		}
		// Without the arrow the same 5-unit rule advances the index.
		if (arrowScript == false) { 

			if (distance <= 5) {

				currentIndex++;
				checkPoints[currentIndex-1].GetComponent<Renderer>().enabled = false;

			}
		
		}
	}

	public void RespwanButton() {

		respawnPanel.SetActive (true);
	
	}

	public void Respawning() {


		ShowAD ();

	
	}

	public void Restarting() {

		Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevel);

	}

	void AdCallbackHandler(ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Ad Finished. Rewarding player...");
			respawnPanel.SetActive (false);
			// The reward puts the car at the last checkpoint passed, or the first before any is
			// passed, with that checkpoint's rotation, and restarts the time a crash stopped.
			car.transform.position = checkPoints [Mathf.Max (currentIndex - 1, 0)].transform.position;
			car.transform.rotation = checkPoints [Mathf.Max (currentIndex - 1, 0)].transform.rotation;
			Time.timeScale = 1f;
			break;
		// Skipped or failed ads only log; the panel stays open and time is not restarted.
		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			break;
		case ShowResult.Failed:
			Debug.Log ("Ad failed");
			break;
		}
	}

	public void ShowAD(string zone = "rewardedVideoZone") {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = AdCallbackHandler;

		// Only the Unity Ads path carries the reward callback; the StartApp fallback shows an ad
		// and preloads the next one but does not move the car.
		if (Advertisement.IsReady (zone)) { //zone is optional; "rewardedVideoZone" is default
			Advertisement.Show (zone, options);
		}
		else {
			StartAppWrapper.showAd ();
			StartAppWrapper.loadAd ();
		}
	}



}
