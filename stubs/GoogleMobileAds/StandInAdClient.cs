// Stand-in for the mobile ad SDK's client, written for this project (not the SDK's code): serves no
// ad, logs a banner shown or hidden and an interstitial shown, and shows an interstitial only once
// it is loaded.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    public class StandInAdClient : IBannerClient, IInterstitialClient
    {
        bool m_bLoaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
        }

        public void CreateInterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            m_bLoaded = true;
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public void ShowBannerView()
        {
            Debug.Log("ad: banner shown");
        }

        public void HideBannerView()
        {
            Debug.Log("ad: banner hidden");
        }

        public void DestroyBannerView()
        {
        }

        public bool IsLoaded()
        {
            return m_bLoaded;
        }

        public void ShowInterstitial()
        {
            if (!m_bLoaded)
                return;
            m_bLoaded = false;
            Debug.Log("ad: interstitial shown");
            if (OnAdClosed != null)
                OnAdClosed(this, EventArgs.Empty);
        }

        public void DestroyInterstitial()
        {
            m_bLoaded = false;
        }
    }
}
