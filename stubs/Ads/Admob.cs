// Plain stand-in for the AdMob Unity plugin (admob namespace): no network, no real ads.
// A loaded interstitial is ready; showing it uses it up and writes a line, and it stays open until
// the host closes it as the user would (CloseInterstitial), which reports it closed.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);

    public class Admob
    {
        static Admob instance;
        static readonly HashSet<string> banners = new HashSet<string>();

        readonly ReadyAd interstitial = new ReadyAd("[admob] interstitial shown");
        bool interstitialOpen;

        public event AdmobEventHandler interstitialEventHandler;

        /// <summary>The names of the banners shown now (for the host and tests).</summary>
        public static IReadOnlyCollection<string> Banners { get { return banners; } }

        public static Admob Instance()
        {
            if (instance == null)
            {
                instance = new Admob();
            }
            return instance;
        }

        internal static void Reset()
        {
            instance = null;
            banners.Clear();
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
        }

        public void loadInterstitial()
        {
            interstitial.ready = true;
        }

        public bool isInterstitialReady()
        {
            return interstitial.ready;
        }

        /// <summary>The interstitial covers the screen until the user closes it.</summary>
        public void showInterstitial()
        {
            interstitialOpen |= interstitial.Show();
        }

        /// <summary>
        /// The host's part: the user closes the open interstitial. Writes a line and reports the close
        /// to each handler. Nothing happens while none is open.
        /// </summary>
        public static void CloseInterstitial()
        {
            if (instance == null || !instance.interstitialOpen)
            {
                return;
            }
            instance.interstitialOpen = false;
            Debug.Log("[admob] interstitial closed");
            instance.interstitialEventHandler?.Invoke(AdmobEvent.onAdClosed, "");
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            if (banners.Add(instanceName))
            {
                Debug.Log("[admob] banner " + instanceName + " shown");
            }
        }

        public void removeBanner(string name)
        {
            if (banners.Remove(name))
            {
                Debug.Log("[admob] banner " + name + " removed");
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
        public static readonly AdSize MediumRectangle = new AdSize();
        public static readonly AdSize IABBanner = new AdSize();
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 0;
        public const int TOP_RIGHT = 1;
        public const int BOTTOM_CENTER = 2;
    }

    public static class AdmobEvent
    {
        public const string onAdClosed = "onAdClosed";
    }
}
