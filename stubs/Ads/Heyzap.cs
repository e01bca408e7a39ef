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
        static bool available;

        internal static void Reset()
        {
            available = false;
        }

        public static void Fetch()
        {
            available = true;
        }

        public static bool IsAvailable()
        {
            return available;
        }

        public static void Show()
        {
            if (!available)
            {
                return;
            }
            available = false;
            Debug.Log("[heyzap] interstitial shown");
        }
    }
}
