namespace GoogleMobileAds.Common
{
    // Interface for the MobileAds client.
    public interface IMobileAdsClient
    {
        // Initialize the Google Mobile Ads SDK.
        void Initialize(string appId);

        // Set Application Volume.
        void SetApplicationVolume(float volume);

        // Set Application Mute.
        void SetApplicationMuted(bool muted);
    }
}
