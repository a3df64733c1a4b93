/*
 * Starts the ad service with app credentials and shows an interstitial at launch. When Escape is
 * released, it shows another one and then quits the app from a coroutine.
 */
using System;
using UnityEngine;

[Serializable]
public class ChartBoost : UnityEngine.MonoBehaviour
{
    public ChartBoost() {
    }
    public virtual void Start()
    {
        Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
        Chartboost.CBBinding.showInterstitial("Default");
    }
    public virtual void Update()
    {
        // Quitting waits, so that the interstitial can appear before the app closes.
        if (UnityEngine.Input.GetKeyUp(KeyCode.Escape)) 
        {
            Chartboost.CBBinding.showInterstitial("Default");
            this.StartCoroutine_Auto(this.QuitAfterAd());
        }
    }
    public virtual System.Collections.IEnumerator QuitAfterAd()
    {
        // Each Escape release within these three seconds starts another coroutine and requests
        // another ad.
        yield return new UnityEngine.WaitForSeconds(3f);
        UnityEngine.Application.Quit();
    }
    public virtual void Main()
    {
    }
        
}
