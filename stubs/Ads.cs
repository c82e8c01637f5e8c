// Stand-ins for the ad services the game calls (AdMob's demo script, Heyzap, Chartboost, Unity Ads).
// Not rebuilt: they show nothing, and no ad is ever available.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript instance;

    void Awake() { instance = this; }

    public void RequestInterstitial() { }
    public void ShowInterstitial() { }
    public void RequestNativeExpressAdView() { }
    public void ShowNativeExpressAdView() { }
    public void HideNativeExpressAdView() { }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public static void start(string publisherId, int options) { }
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() { }
        public static bool IsAvailable() => false;
        public static void Show() { }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) { }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId, bool testMode) { }
        public static void Show() { }
    }
}
