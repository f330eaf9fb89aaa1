using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callbacks a native client uses to report ad events. Each Fire method raises the lifecycle
    /// event named in its comment.
    /// </summary>
    internal interface IAdListener
    {
        // Called when an ad is received.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad is about to return to the application.
        void FireAdClosing();

        // Called when the user is about to return to the application after closing an ad.
        void FireAdClosed();

        // Called when an ad leaves the app.
        void FireAdLeftApplication();
    }
}
