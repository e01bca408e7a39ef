// Plain stand-in for the Google Mobile Ads Unity plugin (GoogleMobileAds.Api): no network, no real
// ads. A loaded interstitial is ready; showing it uses it up and writes a line. The other types
// are only named by the scripts' interfaces.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        readonly ReadyAd ad = new ReadyAd("[googleads] interstitial shown");

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            ad.ready = true;
        }

        public bool IsLoaded()
        {
            return ad.ready;
        }

        public void Show()
        {
            ad.Show();
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
    }

    public class AdPosition
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public interface IInAppPurchaseResult
    {
    }
}
