/*
 * Outcomes reported for an in-app purchase, with fixed integer values zero to three.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The possible outcomes of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        Failure = 0,

        Success = 1,

        Cancelled = 2,

        InvalidProduct = 3,
    }
}
