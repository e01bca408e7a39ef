// Plain stand-in for Unity Ads (UnityEngine.Advertisements): no network, no real ads.
// Initialize makes an ad ready, for every zone; showing it uses it up, writes a line and reports
// the result to the options' callback.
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
        static bool ready;

        /// <summary>The result every show reports (a test sets Skipped or Failed); Finished at first.</summary>
        public static ShowResult nextResult = ShowResult.Finished;

        internal static void Reset()
        {
            ready = false;
            nextResult = ShowResult.Finished;
        }

        public static void Initialize(string gameId)
        {
            ready = true;
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static bool IsReady(string zone)
        {
            return ready;
        }

        public static void Show()
        {
            Show(null, null);
        }

        public static void Show(string zone, ShowOptions options)
        {
            if (!ready)
            {
                return;
            }
            ready = false;
            Debug.Log("[unityads] ad shown");
            if (options != null && options.resultCallback != null)
            {
                options.resultCallback(nextResult);
            }
        }
    }
}
