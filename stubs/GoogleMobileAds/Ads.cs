// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): it serves no ads and makes no
// network call; each call prints what it does.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) => Console.WriteLine("banner loaded");
        public void Show() => Console.WriteLine("banner shown");
        public void Hide() => Console.WriteLine("banner hidden");
    }

    public class InterstitialAd
    {
        private bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; Console.WriteLine("interstitial loaded"); }
        public bool IsLoaded() => loaded;
        public void Show() => Console.WriteLine("interstitial shown");
        public void Destroy() { loaded = false; Console.WriteLine("interstitial destroyed"); }
    }
}
