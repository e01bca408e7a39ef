// Plain stand-in for the AdBuddiz Unity plugin (AdBuddizBinding): no network, no real ads.
// Cached ads are ready; showing one uses it up and writes a line.
public static class AdBuddizBinding
{
    static readonly ReadyAd ad = new ReadyAd("[adbuddiz] ad shown");

    internal static void Reset()
    {
        ad.ready = false;
    }

    public static void SetAndroidPublisherKey(string publisherKey)
    {
    }

    public static void CacheAds()
    {
        ad.ready = true;
    }

    public static void ShowAd()
    {
        ad.Show();
    }
}
