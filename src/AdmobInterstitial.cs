/*
 * Shows one interstitial ad through an Android Java plugin. Awake creates the plugin object in a
 * static field and asks it to load the ad for InterUnit_Id. Update polls it every frame and
 * displays the ad once it reports loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class AdmobInterstitial : UnityEngine.MonoBehaviour
{
    public bool canShowInterstitial = true;
    [System.NonSerialized]
    public static  string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    [System.NonSerialized]
    private static  AdmobInterstitial s_Controller;
    [System.NonSerialized]
    private static  AndroidJavaObject jo;
    [System.NonSerialized]
    private static  int iTime;

    public AdmobInterstitial() {
    }
    public virtual void Awake()
    {
        AdmobInterstitial.s_Controller = this;
        AdmobInterstitial.jo = new AndroidJavaObject(@"com.example.googleplayplugin.playads", new object[0]);
        AdmobInterstitial.jo.Call(@"playintads", new object[]{AdmobInterstitial.InterUnit_Id});
    }
    public virtual void Update()
    {
        if (AdmobInterstitial.jo.Call<bool>(@"isInterstitialLoaded", new object[0]) && this.canShowInterstitial) 
        {
            // Cleared before the display call, so later frames never show the ad again.
            this.canShowInterstitial = false;
            AdmobInterstitial.jo.Call(@"displayInterstitial", new object[0]);
        }
    }
        
}
