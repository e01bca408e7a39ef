using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A listener interface that is used for in-app purchases.
    /// </summary>

    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Returns the product Id for this custom in app purhcase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the native purchase resolution
        /// </summary>
        /// <param name="resolution">The resolution type for the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// A processor interface that can be used to handle in-app requests.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in-app purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// A processor interface that can be used to process in-app requests received
    /// through DefaultInAppPurchase.
    /// </summary>        
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in app purchase.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns whether the given sku is valid and the purchase should proceed.
        /// </summary>
        /// <returns><c>true</c>, if purchase is valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">The sku to validate.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the public key associated with this application which will be used
        /// for ios and android client signature validation.
        /// </summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// The native ad format.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom native template
        /// </summary>
        CustomTemplate
    }

    /// <summary>
    /// The outcome of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Values are explicit because the resolution crosses to the native layer as a number;
        /// renumbering would misreport outcomes. Failure is 0, also the default of an unset field
        /// of this enum.
        /// </summary>
        Failure = 0,
        Success = 1,
        /// <summary>
        /// Cancelled means the user backed out, kept apart from Failure so it is not recorded as an
        /// error.
        /// </summary>
        Cancelled = 2,
        /// <summary>
        /// InvalidProduct is for a product id that the store does not recognise.
        /// </summary>
        InvalidProduct = 3
    }
}
