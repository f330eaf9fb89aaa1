/*
 * Creates an interstitial for the static, settable ad unit id and starts its load before returning
 * it.
 */
using GoogleMobileAds.Api;

public class MyInterstitial
{
    public static string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";

    public static InterstitialAd RequestInterstitial()
    {
        InterstitialAd interstitial = new InterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
        return interstitial;
    }
}
