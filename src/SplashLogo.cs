/*
 * Waits three seconds after the scene starts, then loads the scene named "game", so this scene
 * stays up as a splash screen.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SplashLogo : UnityEngine.MonoBehaviour
{
    public SplashLogo() {
    }
    public virtual void Start()
    {
        this.StartCoroutine_Auto(this.Splash());
    }
    public virtual void Update()
    {
    }
    public virtual IEnumerator Splash()
    {
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("game");
    }
    public virtual void Main()
    {
    }
        
}
