// Stand-ins for the ad networks (Chartboost, HeyZap and the Android AdMob plugin), which this machine
// lacks: each shows no ad and prints one line saying what it was asked.
using System;

namespace Chartboost
{
    public static class CBBinding
    {
        public static void init(string appId, string appSignature) => Console.WriteLine($"Chartboost init: {appId}, {appSignature}");
        public static void showInterstitial(string location) => Console.WriteLine($"Chartboost showInterstitial: {location}");
    }
}

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    public static void start(string publisherId, int options) => Console.WriteLine($"HeyzapAds start: {publisherId}, options {options}");
}

public static class HZInterstitialAd
{
    public static void show(string tag) => Console.WriteLine($"HZInterstitialAd show: \"{tag}\"");
}

namespace com.example.googleplayplugin
{
    public class playads
    {
        bool interstitialLoaded;

        public void playintads(string unitId)
        {
            Console.WriteLine($"playads playintads: {unitId}");
            interstitialLoaded = true;
        }

        public bool isInterstitialLoaded() => interstitialLoaded;
        public void displayInterstitial() => Console.WriteLine("playads displayInterstitial");
    }
}
