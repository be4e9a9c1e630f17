namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A value that determines the status of a purchase that the Mobile Ads SDK passes on to the
    /// developer.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates that the user couldn't complete the purchase due to payment errors.
        /// </summary>
        Failure,

        /// <summary>
        /// Indicates that the developer returned the in-app purchase object to the user.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates that the user abandoned the purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Indicates that the app tried to initiate a purchase that doesn't exist for the user.
        /// </summary>
        InvalidProduct
    }
}
