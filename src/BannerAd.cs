/*
 * Shows a smart banner when an ad unit id is set and, once it loads, shrinks the main camera's
 * viewport so the game stays clear of the banner's edge. The object survives level loads, destroys
 * itself on any level other than 2, and hides the banner on every level load.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class BannerAd : MonoBehaviour {
    public string bannerAdUnitId;
    public AdPosition adPosition;
    public Camera mainCamera;

    private BannerView bannerView;
	// Use this for initialization
	void Start () {

        if (bannerAdUnitId != string.Empty)
        {
            bannerView = new BannerView(bannerAdUnitId, AdSize.SmartBanner, adPosition);

            AdRequest request = new AdRequest.Builder().Build();
            bannerView.AdLoaded += HandleAdLoaded;
            bannerView.LoadAd(request);
            bannerView.Show();

            DontDestroyOnLoad(gameObject);
        }
	}

    void HandleAdLoaded(object sender, System.EventArgs e)
    {
        int height = GetBannerHeight();
        // The margin scales with banner height: a height of 50 gives an offset of 11, so a
        // 600-pixel screen keeps 1 - 61/600, about 0.90, of its height.
        int offset = (int)(20 * height / 90.0f);
        if (AdPosition.Top == adPosition)
        {
            float scale = 1 - (float)(height + offset) / Screen.height;
            // The viewport origin is bottom-left, so with a top banner the camera keeps the lower
            // part of the screen.
            mainCamera.rect = new Rect(0, 0, 1, scale);
        }
        else
        {
            float scale = 1 - (float)(height + offset) / Screen.height;
            mainCamera.rect = new Rect(0, 1 - scale, 1, scale);
        }
    }

    int GetBannerHeight()
    {
        if (Screen.height <= 400)
        {
            return 32;
        }
        else if (Screen.height > 400 && Screen.height <= 720)
        {
            return 50;
        }
        else
        {
            return 90;
        }
    }

    void OnLevelWasLoaded(int level)
    {
        if (level != 2)
        {
            Destroy(gameObject);
        }
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }
}
