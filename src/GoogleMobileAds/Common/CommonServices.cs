namespace GoogleMobileAds.Common {
    // IAdListener defines a mediation adapter's interface facing a Unity
    // developer.
    internal interface IAdListener {
        // Loaded is invoked when an ad was successfully re-/loaded.
        void FireAdLoaded();

        // FailedToLoad is called with an errorCode when an ad could not be
        // successfully loaded.
        void FireAdFailedToLoad(string message);

        // Opened is invoked when an ad opens an overlay.
        void FireAdOpened();

        // Closing is invoked when an ad is closing an overlay.
        void FireAdClosing();

        // Closed is invoked when an ad closed an overlay.
        void FireAdClosed();

        // LeftApplication it invoked when the application loses focus as the
        // accompanying ad is tapped.
        void FireAdLeftApplication();
    }

    // IGoogleMobileAdsBannerClient defines an interface between the Google
    // Mobile Ads Unity plugin and a platform-specific native implementation.
    internal interface IGoogleMobileAdsBannerClient {
        // CreateBannerView is used to create an adview given AdSize and AdPosition.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                GoogleMobileAds.Api.AdPosition position);

        // Loads the given request for the BannerView.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // ShowBannerView shows the BannerView to the viewer.
        void ShowBannerView();

        // HideBannerView hides the BannerView.
        void HideBannerView();

        // DestroyBannerView destroys the BannerView.
        void DestroyBannerView();
    }

    // IGoogleMobileAdsInterstitialClient defines an interface between the Google
    // Mobile Ads Unity plugin and a platform-specific native implementation.
    internal interface IGoogleMobileAdsInterstitialClient {
        // CreateInterstitialAd is used to create an interstitial ad which can be
        // loaded by the internal ad client.
        void CreateInterstitialAd(string adUnitId);

        // Loads the given request for the interstitial.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // IsLoaded determines whether an interstitial is currently loaded.
        bool IsLoaded();

        // ShowInterstitial displays the interstitial ad to the user if available,
        // otherwise it is a no-op.
        void ShowInterstitial();

        // DestroyInterstitial destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
