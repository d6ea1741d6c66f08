using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Defines the interstitial client interface.
    public interface IInterstitialClient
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

        // Calls the createInterstitialAd method of the interstitial client.
        void CreateInterstitialAd(string adUnitId);

        // Calls the loadAd method of the interstitial client.
        void LoadAd(AdRequest request);

        // Calls the isLoaded method of the interstitial client.
        bool IsLoaded();

        // Calls the showInterstitial method of the interstitial client.
        void ShowInterstitial();

        // Calls the destroyInterstitial method of the interstitial client.
        void DestroyInterstitial();
    }
}
