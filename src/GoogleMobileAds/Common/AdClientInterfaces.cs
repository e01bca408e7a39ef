using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client for custom native template ads; after LoadAd, exactly one of the two events reports
    /// the outcome.
    /// </summary>
    interface IAdLoaderClient
    {
        // Gets called when an ad request has successfully loaded an ad.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Gets called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Makes a request to Google AdMob to receive an ad.
        void LoadAd(AdRequest request);
    }

    /// <summary>
    /// Native banner client. Hide keeps the view for a later Show, while Destroy frees it, so a
    /// banner must be created again after Destroy.
    /// </summary>
    interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a BannerView.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Sends a request to Google AdMob to receive an ad.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen.
        void ShowBannerView();

        // Temporarily removes the BannerView from the screen.
        void HideBannerView();

        // Destroys the BannerView and frees all resources used by the underlying object
        // on the native layer.
        void DestroyBannerView();
    }

    /// <summary>
    /// Read access to one loaded custom template ad; valid asset keys come from
    /// GetAvailableAssetNames.
    /// </summary>
    interface ICustomNativeTemplateClient
    {
        // The template id for this ad.
        string GetTemplateId();

        // Retrieves the image resource as a byte[].
        byte[] GetImageByteArray(string key);

        // The names of all available assets.
        List<string> GetAvailableAssetNames();

        // Retrieves the string value for the key in the CustomTemplateAd Dictionary.
        string GetText(string key);

        // Performs a user-defined action on the provided asset.
        void PerformClick(string assetName);

        // Records an impression
        void RecordImpression();
    }
}
