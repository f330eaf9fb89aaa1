// Stand-in for the ads plug-in's AdFailedToLoadEventArgs.
using System;

namespace GoogleMobileAds.Api;

public class AdFailedToLoadEventArgs : EventArgs
{
    public string Message;
}
