/*
 * Loading screen that shows an interstitial as soon as it is loaded and moves to level 1, or moves
 * to level 1 anyway after 10 seconds.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Loading : MonoBehaviour {

    private bool interstitialShown = false;
    private InterstitialAd interstitial;
    private float startTime;

	void Start () {
        interstitial = MyInterstitial.RequestInterstitial();
        startTime = Time.time;
	}
	
	void Update () {
	    if (!interstitialShown && interstitial.IsLoaded())
        {
            interstitialShown = true;
            interstitial.Show();
            Application.LoadLevel(1);
        }
        if (Time.time - startTime > 10)
        {
            Application.LoadLevel(1);
        }
	}
}
