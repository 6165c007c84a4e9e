namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;
    using UnityEngine;

    /// <summary>
    /// Represents a listener for an inapp purchase that will be handled usually
    /// by calling FinishCompletedPurchase. Unlike a CustomInAppPurchaseProcessor
    /// this listener will only be called for products that do not have to be
    /// manually finished (all non-consumable products). This interface also resolves
    /// any issues you might have with validating Android in-app purchase licenses.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when a purchase completes.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the application wants to handle purchases of the supplied SKU.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the application license Google gave you when you registered with Play.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
