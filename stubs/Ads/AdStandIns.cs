// Plain stand-ins for the ad networks: the host's and tests' one switch to clear their state.
// Not part of any vendor's plugin.

/// <summary>Clears every ad stand-in's state (ready ads, shown banners, handlers), as at start-up.</summary>
public static class AdStandIns
{
    public static void Reset()
    {
        admob.Admob.Reset();
        Heyzap.HZInterstitialAd.Reset();
        StartApp.StartAppWrapper.Reset();
        ChartboostSDK.Chartboost.Reset();
        AdBuddizBinding.Reset();
        UnityEngine.Advertisements.Advertisement.Reset();
    }
}
