/*
 * Shows an interstitial ad when one is loaded, creating and loading the client on first use and
 * requesting a new ad after every call so the next can be ready.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class GameSettings {

    public static string interstitialAdUnitId = "interstitial-ad-unit-id";
    static IGoogleMobileAdsInterstitialClient interstitial;

    public static void ShowInterstitialBanner()
    {
        if (interstitial == null)
        {
            interstitial = new InterstitialClient();
            interstitial.CreateInterstitialAd(interstitialAdUnitId);
            interstitial.LoadAd(new AdRequest());
        }

        if (interstitial.IsLoaded())
            interstitial.ShowInterstitial();
        interstitial.LoadAd(new AdRequest());
    }
}
