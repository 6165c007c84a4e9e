namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;
    using UnityEngine;

    /// <summary>
    /// Describes a possible purchase in your application.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for the item which will be purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the final resolution of the purchase. This should be
        /// called as early as possible in your flow to ensure an accurate
        /// represenation of the user's actions.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Describes a pending purchase in your application.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID for the item finishing the purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase. This will "consume" the item and allow the
        /// user to purchase another copy of whatever was bought.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Represents a listener for an inapp purchase that will be handled manually.
    /// Some products (such as consumables) must be finished manually to allow
    /// for the user to purchase another copy of it.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when the application wants to process a purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
