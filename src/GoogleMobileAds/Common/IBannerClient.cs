using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  /// <summary>
  /// Platform banner client. Load results and user actions arrive through these events.
  /// CreateBannerView must come before LoadAd, Show or Hide.
  /// </summary>
  public interface IBannerClient {
    event EventHandler<EventArgs> OnAdLoaded;

    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<EventArgs> OnAdOpening;

    event EventHandler<EventArgs> OnAdClosed;

    event EventHandler<EventArgs> OnAdLeavingApplication;

    // Creates a BannerView object loaded with an adView loaded with
    // the given parameters.
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    // Creates a BannerView object loaded with an adView with the given value
    // for its start's x and y args.
    void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

    // Loads an ad.
    void LoadAd(AdRequest request);

    // Shows the ad.
    void ShowBannerView();

    // Hides the ad.
    void HideBannerView();

    // Removes the banner and releases all held resources.
    void DestroyBannerView();
  }
}
