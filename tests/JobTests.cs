using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins keep static state (clock, input, console), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Console.SetOut(output);
        Input.ResetInputAxes();
    }

    [Fact]
    public void SplashLoadsTheGameAfterThreeSeconds()
    {
        new SplashLogo().Start();
        Time.Step(2.9f);
        Assert.DoesNotContain("LoadLevel", output.ToString());
        // The wait counts from when Start ran, so the 2.9 s and 0.1 s steps together reach the 3 s
        // mark whatever the clock read before.
        Time.Step(0.1f);
        Assert.Contains("Application.LoadLevel: game", output.ToString());
    }

    static AdTextureSwitcher Banner(Texture2D shown, Texture2D[] textures)
    {
        var banner = new AdTextureSwitcher { AdDisplay = new GUITexture { texture = shown }, AdTextures = textures };
        banner.Main();
        return banner;
    }

    [Fact]
    public void BannerFlipsEveryTwoSeconds()
    {
        var textures = new[] { new Texture2D(), new Texture2D() };
        var banner = Banner(textures[0], textures);
        Time.Step(1.9f);
        Assert.Same(textures[0], banner.AdDisplay.texture);
        // The flip lands at 2 s, not before, and the next 2 s step flips back to the first
        // texture.
        Time.Step(0.1f);
        Assert.Same(textures[1], banner.AdDisplay.texture);
        Time.Step(2f);
        Assert.Same(textures[0], banner.AdDisplay.texture);
    }

    [Fact]
    public void BannerKeepsATextureThatIsNeitherOfTheFirstTwo()
    {
        // A texture that is neither entry of AdTextures must be left on the display when the 2 s
        // switch runs.
        var other = new Texture2D();
        var banner = Banner(other, new[] { new Texture2D(), new Texture2D() });
        Time.Step(2f);
        Assert.Same(other, banner.AdDisplay.texture);
    }

    [Fact]
    public void BannerClickOpensTheStorePage()
    {
        new AdTextureSwitcher().OnMouseUp();
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.soccergame", output.ToString());
    }

    [Fact]
    public void AdmobLoadsTheUnitAndShowsTheAdOnce()
    {
        var admob = new AdmobInterstitial();
        admob.Awake();
        Assert.Contains("playads playintads: YOUR_ADMOB_INTERSTITIAL_UNIT_ID", output.ToString());
        admob.Update();
        admob.Update();
        // Splitting on the text gives one more piece than it occurs, so 2 means the ad was
        // displayed exactly once over two Updates.
        Assert.Equal(2, output.ToString().Split("playads displayInterstitial").Length);
    }

    [Fact]
    public void ChartboostShowsTheAdAndQuitsOnEscapeOnly()
    {
        var chartboost = new ChartBoost();
        chartboost.Start();
        chartboost.Update();
        // An Update without Escape adds nothing, so the output holds only the init and show lines.
        Assert.Equal("Chartboost init: YOUR_CHARTBOOST_APP_ID, YOUR_CHARTBOOST_APP_SIGNATURE\nChartboost showInterstitial: Default\n", output.ToString());
        Input.keysUp.Add(KeyCode.Escape);
        chartboost.Update();
        Time.Step(3f);
        // The Quit line must carry the clock as read after the 3 s step, so Quit has to happen
        // during that step and be the last line printed.
        Assert.EndsWith("Default\nt = " + Time.time.ToString("F2") + " s, Application.Quit\n", output.ToString());
    }

    [Fact]
    public void HeyZapStartsAndShowsAnInterstitial()
    {
        new HeyZap().Start();
        Assert.Equal($"HeyzapAds start: YOUR_HEYZAP_PUBLISHER_ID, options {HeyzapAds.FLAG_NO_OPTIONS}\nHZInterstitialAd show: \"\"\n", output.ToString());
    }

    // The look starts turned 90 degrees about up.
    static Quaternion Turned(float yaw, float pitch) =>
        Quaternion.AngleAxis(90, Vector3.up) * Quaternion.AngleAxis(yaw, Vector3.up) * Quaternion.AngleAxis(pitch, Vector3.left);

    static s3dSmoothMouseLook Look()
    {
        var look = new s3dSmoothMouseLook { rigidbody = new Rigidbody() };
        // The start rotation is set before Start, and Turned builds every expectation on that 90
        // degree turn.
        look.transform.localRotation = Quaternion.AngleAxis(90, Vector3.up);
        look.Start();
        // Holds mouse button 0 for the mouse tests; the constructor's reset releases it before the
        // next test.
        Input.buttons.Add(0);
        return look;
    }

    [Fact]
    public void LookFollowsTheMouseFromTheStartRotation()
    {
        var look = Look();
        Assert.True(look.rigidbody.freezeRotation);
        look.sensitivityX = 2;
        Input.axes["Mouse X"] = 10;
        Input.axes["Mouse Y"] = 4;
        look.Update();
        // With X sensitivity 2, the 10 of Mouse X is expected as 20 of yaw while the 4 of Mouse Y
        // stays 4 of pitch.
        Assert.Equal(Turned(20, 4), look.transform.localRotation);
    }

    [Fact]
    public void LookAveragesTheSamplesAndClampsThePitch()
    {
        var look = Look();
        Input.axes["Mouse X"] = 10;
        Input.axes["Mouse Y"] = 50;
        look.Update();
        look.Update();
        // Two frames of 10 give totals 10 and 20, expected as 15, and pitch totals of 50 and 100
        // are expected held at 60.
        Assert.Equal(Turned(15, 60), look.transform.localRotation);
    }

    [Fact]
    public void LookCountsATouchFromTheScreenCentre()
    {
        var look = Look();
        // The touch is 30 right of and 20 below the screen centre (400, 240), expected as 30 of
        // yaw and -20 of pitch.
        Input.touches = new[] { new Touch { position = new Vector2(Screen.width / 2f + 30, Screen.height / 2f - 20) } };
        look.Update();
        Assert.Equal(Turned(30, -20), look.transform.localRotation);
    }
}
