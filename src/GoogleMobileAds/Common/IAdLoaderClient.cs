namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;
    
    /// <summary>
    /// Loads a request, then raises either a failure event or a custom template event.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Occurs when a Google mobile
        /// ads SDK request failed.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
