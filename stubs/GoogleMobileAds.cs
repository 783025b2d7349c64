// Stand-in for the Google Mobile Ads Unity plug-in and its ad service (served by no registry): no ad is
// fetched; the interstitial client keeps its state in memory and shows an ad as a console line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}

namespace GoogleMobileAds.Common
{
    internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        string adUnitId;
        bool loaded;

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(Api.AdRequest request)
        {
            // Loaded at once here; the real plug-in loads asynchronously.
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            Console.WriteLine("interstitial ad: " + adUnitId);
            loaded = false;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
