/*
 * Drains a fuel gauge while the plane moves and ends the run when it empties. OnGUI sees the empty
 * gauge, freezes time and shows the failure panel, and the flag it sets makes Update request the
 * Chartboost interstitial cached in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class FuelBar : MonoBehaviour {
	public GUIStyle gameOverS;
	public Rect gameOverR;
	public GUIStyle gameRestartS;
	public Rect gameRestartR;
	public GUIStyle mainMenuS;
	public Rect mainMenuR;
	public Image fuelBar;
	public float decreament;
	public GameObject missionFailed;
	public static bool isover;
	private bool fuelEmpty;
	private bool once;

	//for scaling 
	private float nativeWidth = 1280;
	private float nativeHeight = 800;
	// Use this for initialization
	void Start () 
	{
		once = true;
		isover = false;
		fuelEmpty = false;
		missionFailed.SetActive(false);
		Chartboost.cacheInterstitial (CBLocation.GameOver);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(PlaneSleep.isMoving)
		{
			// With decreament 20, a full bar empties after 20 seconds of movement.
			fuelBar.fillAmount -= Time.deltaTime/decreament;
		}			
		if(fuelEmpty)
		{
			Chartboost.showInterstitial(CBLocation.GameOver);
		}

	}
	void OnGUI()
	{
		// A 1280x800 design size on a 1920x1200 screen gives rx = ry = 1.5.
		float rx = Screen.width / nativeWidth;
		float ry = Screen.height / nativeHeight;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		if(fuelBar.fillAmount <= 0)
		{
			fuelEmpty = true;
			Time.timeScale = 0;
			missionFailed.SetActive(true);
		}
	}

}
