/*
 * Keeps showing interstitials for the whole session. A coroutine waits, requests an ad, polls once
 * a second for up to 15 seconds and shows the ad if it has loaded. It then restarts itself after
 * interval seconds.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class InterstitialRepeated : MonoBehaviour
{
    public int interval = 60;

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        StartCoroutine(ShowInterstitial(0));
    }

    // Update is called once per frame
    void Update()
    {
    }

    private IEnumerator ShowInterstitial(int delay)
    {
        yield return new WaitForSeconds(delay);

        InterstitialAd interstitial = MyInterstitial.RequestInterstitial();
        for (int i = 0; i < 15; ++i)
        {
            yield return new WaitForSeconds(1);
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
                break;
            }
        }

        // This restarts even if nothing loaded, so a failed round just waits for the next one.
        StartCoroutine(ShowInterstitial(interval));
    }
}
