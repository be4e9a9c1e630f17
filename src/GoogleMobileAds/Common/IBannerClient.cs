using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Every method returns void, so load results and user interaction arrive only through the
    /// events below.
    /// </summary>
    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// This is the only event with its own argument type; the others pass plain EventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// INTERAL USE ONLY.
        ///
        /// Creates a BannerView.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// INTERAL USE ONLY.
        ///
        /// Loads a BannerView with an AdRequest.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// INTERAL USE ONLY
        ///
        /// Shows the BannerView.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// INTERAL USE ONLY
        ///
        /// Hides the BannerView.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// INTERNAL USE ONLY
        ///
        /// Destroys the BannerView.
        /// </summary>
        void DestroyBannerView();
    }
}
