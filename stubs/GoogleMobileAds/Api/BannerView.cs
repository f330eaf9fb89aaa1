// Stand-in for the ads plug-in's BannerView, over its banner client.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api;

public class BannerView : IAdListener
{
    private IGoogleMobileAdsBannerClient client;

    public event EventHandler<EventArgs> AdLoaded;

    public BannerView(string adUnitId, AdSize adSize, AdPosition position)
    {
        client = new AdServiceStandIn(this);
        client.CreateBannerView(adUnitId, adSize, position);
    }

    public void LoadAd(AdRequest request) => client.LoadAd(request);

    public void Show() => client.ShowBannerView();

    public void Hide() => client.HideBannerView();

    void IAdListener.FireAdLoaded() => AdLoaded?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// A failed load raises nothing in this stub, while the plug-in's banner raises AdFailedToLoad.
    /// </summary>
    void IAdListener.FireAdFailedToLoad(string message)
    {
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
