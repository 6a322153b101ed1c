namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the resolution types of a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Values are explicit so each resolution keeps a fixed integer. Failure is 0, which is
        /// also the default of an unset field.
        /// </summary>
        Failure = 0,

        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3
    }

    /// <summary>
    /// Represent the results of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase and removes it from the platform specific queue.
        ///
        /// This must only be called once per in-app purchase result.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Represents an in-app purchase object.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Record the chosen resolution for an PurchaseResult.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Processes custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// The implementer resolves the purchase by calling RecordResolution with one
        /// PurchaseResolutionType.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Processes completed in-app purchases handled by the default flow.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }
}
