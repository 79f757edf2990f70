using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Platform native express client. A view must be created before it is loaded, shown or hidden.
    /// Results and user actions arrive through these events.
    /// </summary>
    public interface INativeExpressAdClient {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView object loaded with an adView loaded with
        // the given parameters.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
                AdPosition position);

        // Creates a NativeExpressAdView object loaded with an adView with the given value
        // for its start's x and y args.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the ad.
        void ShowNativeExpressAdView();

        // Hides the ad.
        void HideNativeExpressAdView();

        // Removes Native Express ad view from view and releases all held resources.
        void DestroyNativeExpressAdView();
    }
}
