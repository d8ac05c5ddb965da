// Stand-in for the Google Mobile Ads plug-in: it reaches no network; a loaded or shown ad prints one line.
using System;

namespace GoogleMobileAds.Api;

public static class MobileAds
{
    public static void Initialize(string appId) { }
}

public enum AdSize { SmartBanner }

public enum AdPosition { Bottom }

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build() => new AdRequest();
    }
}

public class BannerView
{
    AdPosition position;
    public event EventHandler OnAdLoaded;

    public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.position = position;

    public void LoadAd(AdRequest request)
    {
        Console.WriteLine("banner ad shown at " + position);
        OnAdLoaded?.Invoke(this, EventArgs.Empty);
    }

    public void Destroy() => Console.WriteLine("banner ad removed");
}

public class InterstitialAd
{
    bool loaded;
    public event EventHandler OnAdLeavingApplication;

    public InterstitialAd(string adUnitId) { }

    /// <summary>
    /// IsLoaded turns true at once here, while the real plug-in loads asynchronously and is not
    /// ready immediately.
    /// </summary>
    public void LoadAd(AdRequest request) => loaded = true;

    public bool IsLoaded() => loaded;

    public void Show() => Console.WriteLine("interstitial ad shown");
}
