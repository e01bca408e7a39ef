// Plain stand-in for Unity Ads (UnityEngine.Advertisements): no network, no real ads.
// Initialize makes an ad ready, for every zone; showing it writes a line and reports the result to
// the options' callback, and the next ad is ready at once, as the SDK fetches it after each show.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static readonly ReadyAd ad = new ReadyAd("[unityads] ad shown");

        /// <summary>The result every show reports (a test sets Skipped or Failed); Finished at first.</summary>
        public static ShowResult nextResult = ShowResult.Finished;

        internal static void Reset()
        {
            ad.ready = false;
            nextResult = ShowResult.Finished;
        }

        public static void Initialize(string gameId)
        {
            ad.ready = true;
        }

        public static bool IsReady()
        {
            return ad.ready;
        }

        public static bool IsReady(string zone)
        {
            return ad.ready;
        }

        public static void Show()
        {
            Show(null, null);
        }

        public static void Show(string zone, ShowOptions options)
        {
            if (!ad.Show())
            {
                return;
            }
            ad.ready = true;
            if (options != null && options.resultCallback != null)
            {
                options.resultCallback(nextResult);
            }
        }
    }
}
