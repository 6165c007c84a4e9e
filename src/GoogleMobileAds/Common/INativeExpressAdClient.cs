/*
 * Internal contract for a native express ad view, shaped like the banner one: create it from an ad
 * unit, size and position, then load, show, hide or destroy it, while the events report load
 * success or failure, opening, closing and leaving the app.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // This interface defines methods and events for the NativeExpressAdView class.
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the ad.
        void ShowNativeExpressAdView();

        // Hides the ad.
        void HideNativeExpressAdView();

        // Removes the ad.
        void DestroyNativeExpressAdView();
    }
}
