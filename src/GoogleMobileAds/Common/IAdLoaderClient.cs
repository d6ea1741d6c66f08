using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Defines the ad loader client interface.
    public interface IAdLoaderClient
    {
        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a native custom template ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Calls the loadAd method of the loader client.
        void LoadAd(AdRequest request);
    }
}
