using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Loading finishes asynchronously after LoadAd, so callers poll this.
        /// </summary>
        bool IsLoaded();

        // Attempts to show the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad object.
        void DestroyInterstitial();
    }
}
