// Stand-in for the ads plug-in's AdRequest.
namespace GoogleMobileAds.Api;

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build() => new AdRequest();
    }
}
