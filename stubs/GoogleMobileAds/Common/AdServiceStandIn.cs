// Stand-in for the ad service: it answers a request later from another thread, and prints each ad shown or hidden.
using System;
using System.Threading;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common;

internal class AdServiceStandIn : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
{
    private readonly IAdListener listener;
    private string adUnitId;
    private AdPosition position;
    private volatile bool loaded;

    public AdServiceStandIn(IAdListener listener) => this.listener = listener;

    /// <summary>
    /// Ignores adSize, which the plug-in's client uses to size the banner.
    /// </summary>
    public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
    {
        this.adUnitId = adUnitId;
        this.position = position;
    }

    public void CreateInterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

    /// <summary>
    /// Ignores the request; only an empty ad unit id makes the load fail.
    /// </summary>
    public void LoadAd(AdRequest request)
    {
        new Thread(() =>
        {
            Thread.Sleep(50);
            if (string.IsNullOrEmpty(adUnitId))
            {
                listener.FireAdFailedToLoad("Invalid request: no ad unit id");
            }
            else
            {
                loaded = true;
                listener.FireAdLoaded();
            }
        }).Start();
    }

    public bool IsLoaded() => loaded;

    public void ShowBannerView() => Console.WriteLine("Banner shown at " + position + ": " + adUnitId);

    public void HideBannerView() => Console.WriteLine("Banner hidden: " + adUnitId);

    public void DestroyBannerView() => loaded = false;

    public void ShowInterstitial() => Console.WriteLine("Interstitial shown: " + adUnitId);

    public void DestroyInterstitial() => loaded = false;
}
