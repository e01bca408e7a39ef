// Plain stand-in for the AdBuddiz Unity plugin (AdBuddizBinding): no network, no real ads.
// Cached ads are ready; showing one uses it up and writes a line.
using UnityEngine;

public static class AdBuddizBinding
{
    static bool ready;

    internal static void Reset()
    {
        ready = false;
    }

    public static void SetAndroidPublisherKey(string publisherKey)
    {
    }

    public static void CacheAds()
    {
        ready = true;
    }

    public static void ShowAd()
    {
        if (!ready)
        {
            return;
        }
        ready = false;
        Debug.Log("[adbuddiz] ad shown");
    }
}
