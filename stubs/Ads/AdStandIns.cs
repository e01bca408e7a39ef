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

/// <summary>The one ad model: loading makes the ad ready; showing a ready one uses it up and writes a line.</summary>
internal sealed class ReadyAd
{
    readonly string shownLine;

    public bool ready;

    public ReadyAd(string shownLine)
    {
        this.shownLine = shownLine;
    }

    /// <summary>False, and nothing happens, when no ad is ready.</summary>
    public bool Show()
    {
        if (!ready)
        {
            return false;
        }
        ready = false;
        UnityEngine.Debug.Log(shownLine);
        return true;
    }
}
