namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    // Interface for a BannerView client.
    internal interface IBannerClient
    {
        // When an ad request successfully loads an ad, the adLoaded event event is sent.
        event EventHandler<EventArgs> OnAdLoaded;

        // When an ad request fails to load, the adFailedToLoad event is sent with a
        // default AdFailedToLoadEventArgs.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when an ad is clicked and about to return to the application.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the user returned from the app after an ad has been clicked.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when an ad action causes the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view client.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load an ad request into the banner view.
        void LoadAd(AdRequest request);

        // Displays the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
