// Stand-in for the ad layer (AdsManager over the ad networks, and the StartApp SDK): no ad network
// is reached and no ad is shown; each call prints one line naming it.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowInterstitial() => Called("ShowInterstitial");
    public void HideBanner() => Called("HideBanner");
    public void ShowBannerAtTop() => Called("ShowBannerAtTop");
    public void ShowSmartBannerAtTop() => Called("ShowSmartBannerAtTop");
    public void ShowSmartBannerAtBottom() => Called("ShowSmartBannerAtBottom");
    public void Nativealargedestroy() => Called("Nativealargedestroy");
    public void nativeadddestroy() => Called("nativeadddestroy");
    public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp() => Called("FailAd_Heyzapp_Admob_Unity_Applovin_Startapp");

    private static void Called(string name) => Console.WriteLine("AdsManager." + name);
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd() => Console.WriteLine("StartAppWrapper.loadAd");

        /// <summary>No exit ad is shown, so this answers false and the game quits.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            Console.WriteLine("StartAppWrapper.onBackPressed " + gameObjectName);
            return false;
        }
    }
}
