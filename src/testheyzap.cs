/*
 * Starts three ad services in Start and exposes a public method to show each one.
 */
using UnityEngine;
using Heyzap;
using GoogleMobileAds.Api;

public class testheyzap : MonoBehaviour {

	private InterstitialAd interstitial;
	private string adUnitId = "Admob-Inter-ID";

	void Start () {
		HeyzapAds.Start ("Heyzap-Pub-ID", HeyzapAds.FLAG_NO_OPTIONS);

		AdBuddizBinding.SetAndroidPublisherKey ("AddBuddies-Pub-ID");
		AdBuddizBinding.CacheAds ();

		interstitial = new InterstitialAd (adUnitId);

		AdRequest request = new AdRequest.Builder().Build();
		// The AdMob interstitial is requested only once, here.
		interstitial.LoadAd(request);
	}

	public void ADBuddiesShow(){
		AdBuddizBinding.ShowAd (); 
	}

	public void HeyzapShow(){
		HeyzapAds.ShowMediationTestSuite ();
	}

	public void AdmobInterstitial(){
		// If the ad has not loaded, the call does nothing and no new request is made.
		if(interstitial.IsLoaded()){
			interstitial.Show();		
		}
	}

	void Update () {
	}
}
