namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface should be implemented by classes that are interested in receiving a callback
    /// when a Default In-App Purchase is made by the user.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Gets the Android public key.
        /// </summary>
        /// <value>The Android public key.</value>
        string AndroidPublicKey
        {
            // Only a getter is declared, so the key comes from the implementing class and this
            // interface offers no way to set it.
            get;
        }

        /// <summary>
        /// Called when an In-App Purchase is initiated.
        /// </summary>
        /// <param name="result">Purchase context.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Called when the in app purchase is valid.
        /// </summary>
        /// <returns>The valid purchase.</returns>
        /// <param name="sku">In-App Purchase Product's ID.</param>
        bool IsValidPurchase(string sku);
    }
}
