/*
 * Alternates an on-screen ad image between two textures every two seconds via Main, and opens a
 * store page when the ad is clicked.
 */
using System;

[Serializable]
public class AdTextureSwitcher : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture AdDisplay;
    public UnityEngine.Texture2D[] AdTextures;

    public AdTextureSwitcher() {
    }
    public virtual void Start() {
    } 
    public virtual void Update()
    {
    } 
    public virtual void SwapAdTexture()
    {
        // Only the first two textures are used; if the display shows any other texture, nothing
        // changes.
        if (this.AdDisplay.texture == this.AdTextures[0]) 
        {
            this.AdDisplay.texture = this.AdTextures[1];
        }
        else if (this.AdDisplay.texture == this.AdTextures[1]) 
        {
            this.AdDisplay.texture = this.AdTextures[0];
        }
    }
    public virtual void OnMouseUp()
    {
        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.soccergame");
    }
    public virtual void Main()
    {
        this.InvokeRepeating("SwapAdTexture", 2f, 2f);
    }
        
}
