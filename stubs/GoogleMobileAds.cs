// Stand-in for the AdMob service (GoogleMobileAds.Api): no ad is fetched or drawn; an interstitial
// that is shown closes at once, as if the player closed it.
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
        public void LoadAd(AdRequest request) { }
        public void Show() { }
        public void Hide() { }
        public void Destroy() { }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { }

        public void Show()
        {
            UnityEngine.Debug.Log("Interstitial ad shown and closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
