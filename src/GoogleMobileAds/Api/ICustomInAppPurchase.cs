namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Custom in-app purchase base interface.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID.
        /// </summary>
        /// <value>The product ID.</value>
        string ProductId { get; }

        /// <summary>
        /// Calling this informs the Google Mobile Ads SDK that the purchase was consumed, and can be
        /// returned to the user. Only call this if your InAppPurchaseContext.FinishPurchase() returned
        /// false.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
