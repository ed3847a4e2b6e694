// Stand-ins for the AdMob and StartApp ad SDKs: no ad is fetched or drawn. Admob keeps the banners
// on screen by name and an interstitial that is ready from loadInterstitial until it is shown.
using System.Collections.Generic;
using UnityHost;

namespace admob
{
    public enum AdSize { Banner, IABBanner, MediumRectangle }

    public enum AdPosition { TOP_RIGHT, BOTTOM_RIGHT }

    public class Admob
    {
        internal static Admob instance;
        bool interstitialReady;

        /// <summary>The banners on screen, by name.</summary>
        public readonly List<string> Banners = new();

        public static Admob Instance() => instance ??= new Admob();

        public void initAdmob(string bannerId, string interstitialId) { }

        public void loadInterstitial() => interstitialReady = true;

        public bool isInterstitialReady() => interstitialReady;

        public void showInterstitial()
        {
            if (interstitialReady) Engine.Log.Add("interstitial shown");
            interstitialReady = false;
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            if (!Banners.Contains(instanceName)) Banners.Add(instanceName);
        }

        public void removeBanner(string instanceName) => Banners.Remove(instanceName);
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { }
        public static void showSplash() { }
    }
}
