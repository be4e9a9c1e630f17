namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface should be implemented by classes that are interested in receiving a callback
    /// when a Custom In-App Purchase is made by the user.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when a Custom In-App Purchase is initiated.
        /// </summary>
        /// <param name="purchase">Purchase context.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
