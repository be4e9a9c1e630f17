namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Supported ad formats.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad declaring custom assets and optional custom click actions defined by the
        /// server relaying native ads.
        /// </summary>
        CustomTemplate
    }
}
