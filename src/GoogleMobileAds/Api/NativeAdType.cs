namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;
    using UnityEngine;

    /// <summary>
    /// An enum representing the various native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The native ad type defined by the native ad template ID.
        /// </summary>
        CustomTemplate
    };
}
