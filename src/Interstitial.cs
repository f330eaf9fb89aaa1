/*
 * Requests an interstitial on Start and shows it, only once, on the first frame it is loaded. The
 * done and succeeded flags report the outcome for other code to poll, and a load failure sets done
 * with succeeded false.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Interstitial : MonoBehaviour
{
    [HideInInspector]
    public bool done;
    [HideInInspector]
    public bool succeeded;

    private bool wasShown = false;
    private InterstitialAd interstitial;

    // Use this for initialization
    void Start()
    {
        interstitial = MyInterstitial.RequestInterstitial();
        interstitial.AdFailedToLoad += HandleAdFailedToLoad;
    }

    private void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        done = true;
        succeeded = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!wasShown && interstitial.IsLoaded())
        {
            interstitial.Show();
            wasShown = true;
            done = true;
            succeeded = true;
        }
    }
}
