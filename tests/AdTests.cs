using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    private const string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";
    private Camera camera;

    /// <summary>
    /// For an empty id nothing loads and the rect stays full, so the wait ends instead once game
    /// time passes 2 s.
    /// </summary>
    private BannerAd Banner(string adUnitId, AdPosition position)
    {
        camera = new GameObject("Camera").AddComponent<Camera>();
        BannerAd bannerAd = new GameObject("Banner").AddComponent<BannerAd>();
        (bannerAd.bannerAdUnitId, bannerAd.adPosition, bannerAd.mainCamera) = (adUnitId, position, camera);
        Steps(20, () => camera.rect != new Rect(0, 0, 1, 1) || adUnitId == string.Empty && Time.time > 2);
        return bannerAd;
    }

    [Theory]
    [InlineData("banner-unit", AdPosition.Top, 400, 32 + 7)]
    [InlineData("banner-unit", AdPosition.Bottom, 720, 50 + 11)]
    [InlineData("banner-unit", AdPosition.Top, 1080, 90 + 20)]
    [InlineData("", AdPosition.Top, 1080, 0)]
    public void BannerAdShowsASmartBannerAndLeavesRoomForItOnceLoadedOnlyWithAnAdUnit(string adUnitId, AdPosition position, int screenHeight, int bannerSpace)
    {
        Screen.height = screenHeight;
        Banner(adUnitId, position);
        // Worked case: 39 of 400 leaves a camera height of 0.9025 at y 0; at Bottom, y is 1 minus
        // the height.
        float scale = 1 - (float)bannerSpace / screenHeight;
        Assert.Equal(new Rect(0, position == AdPosition.Top ? 0 : 1 - scale, 1, scale), camera.rect);
        Assert.Equal(bannerSpace == 0 ? "" : "Banner shown at " + position + ": banner-unit\n", output.ToString());
    }

    [Fact]
    public void BannerAdIsHiddenOnEachLevelLoadAndDestroyedOutsideTheGameLevel()
    {
        BannerAd bannerAd = Banner("banner-unit", AdPosition.Top);
        Application.LoadLevel(2);
        Steps(1);
        Assert.Contains(bannerAd.gameObject, Engine.objects);
        Application.LoadLevel(1);
        // Removal by Destroy happens at the end of a frame, so one frame runs before the check.
        Steps(1);
        Assert.DoesNotContain(bannerAd.gameObject, Engine.objects);
        Assert.Equal(2, Printed("Banner hidden: banner-unit"));
    }

    [Theory]
    [InlineData(interstitialAdUnitId, true)]
    [InlineData("", false)]
    public void InterstitialIsShownOnceWhenLoadedAndDoneEitherWay(string adUnitId, bool succeeded)
    {
        // The id is static and outlives Engine.Reset, so each ad test sets it.
        MyInterstitial.interstitialAdUnitId = adUnitId;
        Interstitial interstitial = new GameObject("Ad").AddComponent<Interstitial>();
        Steps(20, () => interstitial.done);
        Steps(10);
        Assert.Equal(succeeded, interstitial.succeeded);
        Assert.Equal(succeeded ? 1 : 0, Printed("Interstitial shown: " + interstitialAdUnitId));
    }

    [Fact]
    public void InterstitialRepeatedShowsAnInterstitialAtOnceThenEveryIntervalAcrossLevels()
    {
        MyInterstitial.interstitialAdUnitId = interstitialAdUnitId;
        new GameObject("Ads").AddComponent<InterstitialRepeated>().interval = 5;
        Steps(30, () => Printed("Interstitial shown") == 1);
        float first = Time.time;
        Application.LoadLevel(1);
        Steps(100, () => Printed("Interstitial shown") == 2);
        // The second show must come 6 to 8.1 s of game time after the first, across a level load.
        Assert.InRange(Time.time - first, 6, 8.1f);
    }

    [Theory]
    [InlineData(interstitialAdUnitId, 1)]
    [InlineData("", 0)]
    public void LoadingShowsTheInterstitialAsSoonAsItLoadsElseLoadsTheGameAfterTenSeconds(string adUnitId, int shown)
    {
        MyInterstitial.interstitialAdUnitId = adUnitId;
        new GameObject("Loading").AddComponent<Loading>();
        Steps(110, () => Application.loadedLevel == 1);
        Assert.Equal(shown, Printed("Interstitial shown"));
        // A load answer takes only a few frames, so only the failed case reaches 10 s.
        Assert.Equal(shown == 0, Time.time > 10);
        Assert.Empty(Engine.objects);
    }
}
