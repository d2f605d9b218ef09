// Stand-in for the Google Mobile Ads plug-in: no ad service is reached. An ad loads at once when
// asked, shows only once loaded, and writes one console line when it is shown or hidden.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class BannerView
    {
        readonly string id;
        readonly AdPosition position;
        bool loaded, shown;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            id = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public void Show()
        {
            if (!loaded || shown) return;
            shown = true;
            Console.WriteLine($"Banner {position} {id} shown");
        }

        public void Hide()
        {
            if (!shown) return;
            shown = false;
            Console.WriteLine($"Banner {position} {id} hidden");
        }

        // Takes the banner off the screen for good.
        public void Destroy()
        {
            Hide();
            loaded = false;
        }
    }

    public class InterstitialAd
    {
        readonly string id;
        bool loaded;

        public InterstitialAd(string adUnitId) => id = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine($"Interstitial {id} shown");
        }
    }
}
