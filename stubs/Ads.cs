// Stand-in for the interstitial ad service (GoogleMobileAds.Api) and the rewarded-video service (UnityEngine.Advertisements):
// no ads are fetched; an ad loads at once, and showing one prints it.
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

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show() => Console.WriteLine("interstitial ad shows: " + adUnitId);

        public void Destroy() => loaded = false;
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported => true;
        public static bool isInitialized;

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static bool IsReady(string placementId) => isInitialized;

        // The video plays to its end.
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("rewarded video plays: " + placementId);
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
