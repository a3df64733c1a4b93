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
        // The interstitial is requested and the app quits in the same frame, so the ad may never
        // appear.
        if (UnityEngine.Input.GetKeyUp(KeyCode.Escape)) 
        {
            Chartboost.CBBinding.showInterstitial("Default");
            UnityEngine.Application.Quit();
        }
    }
    public virtual void Main()
    {
    }
        
}
