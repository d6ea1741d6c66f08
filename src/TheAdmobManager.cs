/*
 * Keeps one ad manager across scenes: the first instance becomes Instance and survives scene
 * loads, while any later copy destroys itself in Awake. Awake builds both ad clients from the two
 * unit ids, and ShowBanner, HideBanner and ShowInterstitial only pass calls to those clients, so
 * they need Awake to have run.
 */
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

/// <summary>
/// Banner and interstitial ads, kept across scenes. The banner is made hidden and shown only on
/// call; the interstitial is loaded again after each showing.
/// </summary>
public class TheAdmobManager : MonoBehaviour
{
    public static TheAdmobManager Instance;

    public string m_strBannerId;
    public string m_strInterstitialId;
    private IBannerClient m_pBanner;
    private IInterstitialClient m_pInterstitial;

    void Awake()
    {
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);

        m_pBanner = new StandInAdClient();
        m_pBanner.CreateBannerView(m_strBannerId, AdSize.Banner, AdPosition.Bottom);
        m_pBanner.LoadAd(new AdRequest());
        m_pBanner.HideBannerView();

        m_pInterstitial = new StandInAdClient();
        m_pInterstitial.CreateInterstitialAd(m_strInterstitialId);
        // The handler is attached before the first load, so every close of a shown interstitial
        // requests the next one.
        m_pInterstitial.OnAdClosed += (object sender, EventArgs args) => { m_pInterstitial.LoadAd(new AdRequest()); };
        m_pInterstitial.LoadAd(new AdRequest());
    }

    public void ShowBanner()
    {
        m_pBanner.ShowBannerView();
    }

    public void HideBanner()
    {
        m_pBanner.HideBannerView();
    }

    public void ShowInterstitial()
    {
        // When nothing is loaded, the call does nothing and no error is raised.
        if (m_pInterstitial.IsLoaded())
        {
            m_pInterstitial.ShowInterstitial();
        }
    }
}
