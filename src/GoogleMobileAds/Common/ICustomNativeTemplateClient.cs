/*
 * Internal contract for reading a custom native template ad: its template ID, asset names, text or
 * image bytes looked up by key, plus click and impression reporting.
 */
namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using GoogleMobileAds.Api;
    using UnityEngine;

    // This interface defines methods that abstract requests from INativeCustomTemplateAd.
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
