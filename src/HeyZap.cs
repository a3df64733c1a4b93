/*
 * Starts the ad service with a publisher id and no extra options, then shows an interstitial
 * immediately at launch.
 */
using System;
using UnityEngine;

[Serializable]
public class HeyZap : UnityEngine.MonoBehaviour
{
    public HeyZap() {
    }
    public virtual void Start()
    {
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.show(string.Empty);
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
        
}
