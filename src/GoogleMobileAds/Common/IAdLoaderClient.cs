using System;

namespace GoogleMobileAds.Common
{
    // Interface for the native template ad loader client.
    public interface IAdLoaderClient
    {
        // Loads a Native Ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Raised when the ad fails to load.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a Custom Native ad is loaded.
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs>
                OnCustomNativeTemplateAdLoaded;
    }
}
