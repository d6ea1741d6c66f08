using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Defines the banner client interface.
    public interface IBannerClient
    {
        // Called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Calls the createBannerView method of the banner client.
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Calls the createBannerView method of the banner client with offset values.
        void CreateBannerView(
            string adUnitId, AdSize adSize, int x, int y);

        // Calls the loadAd method of the banner client.
        void LoadAd(AdRequest request);

        // Calls the showBannerView method of the banner client.
        void ShowBannerView();

        // Calls the hideBannerView method of the banner client.
        void HideBannerView();

        // Calls the destroyBannerView method of the banner client.
        void DestroyBannerView();
    }
}
