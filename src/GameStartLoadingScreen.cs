/*
 * Shows a loading screen while an AdMob interstitial loads, calls Show on it every frame, and once
 * the accumulated timer reaches eight seconds switches to the main menu scene.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class GameStartLoadingScreen : MonoBehaviour 
{
	public GameObject loadingScreen;
	private InterstitialAd interstitial;
	public float timer;
	private bool isShow;

	// Use this for initialization
	void Start () 
	{
		interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);

		loadingScreen.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
      	interstitial.Show();
		timer += Time.deltaTime;
		if(timer >= 8.0f)
		{
			Application.LoadLevel("MainMenuAeroplane");
		}

	}
}
