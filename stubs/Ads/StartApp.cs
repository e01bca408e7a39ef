// Plain stand-in for the StartApp Unity plugin (StartApp namespace): no network, no real ads.
// A loaded ad is ready; showing it uses it up and writes a line.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool ready;

        internal static void Reset()
        {
            ready = false;
        }

        public static void init()
        {
        }

        public static void loadAd()
        {
            ready = true;
        }

        public static void showAd()
        {
            if (!ready)
            {
                return;
            }
            ready = false;
            Debug.Log("[startapp] ad shown");
        }
    }
}
