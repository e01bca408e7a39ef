// Plain stand-in for the StartApp Unity plugin (StartApp namespace): no network, no real ads.
// A loaded ad is ready; showing it uses it up and writes a line.
namespace StartApp
{
    public static class StartAppWrapper
    {
        static readonly ReadyAd ad = new ReadyAd("[startapp] ad shown");

        internal static void Reset()
        {
            ad.ready = false;
        }

        public static void init()
        {
        }

        public static void loadAd()
        {
            ad.ready = true;
        }

        public static void showAd()
        {
            ad.Show();
        }
    }
}
