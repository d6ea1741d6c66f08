using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Defines the native express ad client interface.
    public interface INativeExpressAdClient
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

        // Calls the nativeExpressAdView method of the native express client.
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Calls the nativeExpressAdView method of the native express client with offset values.
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, int x, int y);

        // Calls the loadAd method of the native express client.
        void LoadAd(AdRequest request);

        // Calls the showNativeExpressAdView method of the native express client.
        void ShowNativeExpressAdView();

        // Calls the hideNativeExpressAdView method of the native express client.
        void HideNativeExpressAdView();

        // Calls the destroyNativeExpressAdView method of the native express client.
        void DestroyNativeExpressAdView();
    }
}
