using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Platform interstitial client. CreateInterstitialAd comes before LoadAd, and IsLoaded tells
    /// whether ShowInterstitial has an ad to show.
    /// </summary>
    public interface IInterstitialClient {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        //Creates an InterstitialAd object.
        void CreateInterstitialAd(string adUnitId);

        // Requests an InterstitialAd.
        void LoadAd(AdRequest request);

        // Returns true if the interstitial ad is loaded and ready to be displayed.
        bool IsLoaded();

        // Show the interstitial ad.
        void ShowInterstitial();

        // Makes the InterstitialAd object null.
        void DestroyInterstitial();
    }
}
