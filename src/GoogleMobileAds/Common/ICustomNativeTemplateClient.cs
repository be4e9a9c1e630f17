using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Assets are looked up by string key. GetAvailableAssetNames lists the names for this ad, and
    /// images come back as raw bytes that the caller has to turn into something displayable.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// INTERNAL USE ONLY.
        ///
        /// Retrieves the id for the CustomNativeTemplateAd.
        /// </summary>
        /// <returns></returns>
        string GetTemplateId();

        /// <summary>
        /// INTERNAL USE ONLY.
        ///
        /// Retrieves the image for a given ad asset.
        /// </summary>
        /// <param name="key">Image asset key.</param>
        /// <returns>The byte array.</returns>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// INTERAL USE ONLY.
        ///
        /// Retrieves the list of available asset names for this ad type.
        /// </summary>
        /// <returns>The available asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// INTERNAL USE ONLY.
        ///
        /// Retrieves the text for a given ad asset.
        /// </summary>
        /// <returns>The text.</returns>
        /// <param name="key">Text asset key.</param>
        string GetText(string key);

        /// <summary>
        /// INTERAL USE ONLY.
        ///
        /// Performs the click associated with the custom asset.
        /// </summary>
        /// <param name="assetName">Click asset key.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// INTERAL USE ONLY.
        ///
        /// Records a manual impression on the native ad.
        /// </summary>
        void RecordImpression();
    }
}
