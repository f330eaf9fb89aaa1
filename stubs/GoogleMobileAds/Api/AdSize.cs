// Stand-in for the ads plug-in's AdSize.
namespace GoogleMobileAds.Api;

public class AdSize
{
    public static readonly AdSize SmartBanner = new AdSize();
}
