// Stand-ins for the ad SDKs that src/ calls (admob, Heyzap, UnityEngine.Advertisements, StartApp): no ad
// network is reached. Every ad is ready; each banner shown or removed, interstitial, video or splash
// writes one line on the screen output. Nothing here sets ADSUNLOCK.
using System;
using UnityEngine;

namespace admob
{
    public enum AdSize { Banner, MediumRectangle }
    public enum AdPosition { TOP_RIGHT }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        public static Admob Instance() => instance;

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) =>
            Engine.Screen("ad: banner " + instanceName + " shown (" + size + ", " + position + ")");

        public void removeBanner(string instanceName) => Engine.Screen("ad: banner " + instanceName + " removed");
        public bool isInterstitialReady() => true;
        public void showInterstitial() => Engine.Screen("ad: admob interstitial shown");
        public void loadInterstitial() { }
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static bool IsAvailable() => true;
        public static void fetch() { }
        public static void show() => Engine.Screen("ad: heyzap interstitial shown");
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { }
        public static void showAd() => Engine.Screen("ad: startapp interstitial shown");
        public static void showSplash() => Engine.Screen("ad: startapp splash shown");
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool IsReady() => true;
        public static bool IsReady(string placementId) => true;
        public static void Show() => Engine.Screen("ad: video shown");

        /// <summary>The video is watched to its end.</summary>
        public static void Show(string placementId, ShowOptions options)
        {
            Engine.Screen("ad: video " + placementId + " shown");
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
