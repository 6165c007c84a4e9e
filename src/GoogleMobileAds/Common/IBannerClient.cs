/*
 * Internal contract a banner view drives: CreateBannerView builds the view from an ad unit, size
 * and position, the other methods load, show, hide and remove it, and the five events report load
 * results and user actions.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // This interface defines methods and events for the BannerView class.
    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a BannerView.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the ad.
        void ShowBannerView();

        // Hides the ad.
        void HideBannerView();

        // Removes a banner ad.
        void DestroyBannerView();
    }
}
