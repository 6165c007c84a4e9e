/*
 * Internal ad loader contract: LoadAd starts a request, and its outcome arrives as either the
 * failure event or the custom native template loaded event.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;
    using UnityEngine;

    // This interface defines methods and events for the AdLoader class.
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads an ad.
        void LoadAd(AdRequest request);
    }
}
