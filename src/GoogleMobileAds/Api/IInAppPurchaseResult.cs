namespace GoogleMobileAds.Api
{
    /// <summary>
    /// InAppPurchase context, indiciating which product a user has attempted to purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        string ProductId
        {
            get;
        }

        /// <summary>
        /// Returns void, so the caller gets no result from finishing.
        /// </summary>
        void FinishPurchase();
    }
}
