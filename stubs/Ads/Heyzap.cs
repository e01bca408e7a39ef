// Plain stand-in for the Heyzap Unity SDK (Heyzap namespace): no network, no real ads.
// A fetched interstitial is available; showing it uses it up and writes a line.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int flags)
        {
        }

        public static void ShowMediationTestSuite()
        {
            Debug.Log("[heyzap] mediation test suite shown");
        }
    }

    public static class HZInterstitialAd
    {
        static readonly ReadyAd ad = new ReadyAd("[heyzap] interstitial shown");

        internal static void Reset()
        {
            ad.ready = false;
        }

        public static void Fetch()
        {
            ad.ready = true;
        }

        public static bool IsAvailable()
        {
            return ad.ready;
        }

        public static void Show()
        {
            ad.Show();
        }
    }
}
