// Stand-in for the ads plug-in's InterstitialAd, over its interstitial client.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api;

public class InterstitialAd : IAdListener
{
    private IGoogleMobileAdsInterstitialClient client;

    public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

    public InterstitialAd(string adUnitId)
    {
        client = new AdServiceStandIn(this);
        client.CreateInterstitialAd(adUnitId);
    }

    public void LoadAd(AdRequest request) => client.LoadAd(request);

    public bool IsLoaded() => client.IsLoaded();

    public void Show() => client.ShowInterstitial();

    /// <summary>
    /// A finished load raises nothing in this stub, while the plug-in's interstitial raises
    /// AdLoaded.
    /// </summary>
    void IAdListener.FireAdLoaded()
    {
    }

    void IAdListener.FireAdFailedToLoad(string message)
    {
        AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
    }

    void IAdListener.FireAdOpened()
    {
    }

    void IAdListener.FireAdClosing()
    {
    }

    void IAdListener.FireAdClosed()
    {
    }

    void IAdListener.FireAdLeftApplication()
    {
    }
}
