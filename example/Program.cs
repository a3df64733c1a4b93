// Plays the engine's part: builds the scene, calls each script as Unity does, and plays one frame of
// 1/60 s for each line of input (see README.md).
using System.Globalization;
using UnityEngine;

var textures = new[] { new Texture2D { name = "ad-0" }, new Texture2D { name = "ad-1" } };
var banner = new AdTextureSwitcher { AdDisplay = new GUITexture { texture = textures[0] }, AdTextures = textures };
var look = new s3dSmoothMouseLook { rigidbody = new Rigidbody() };
MonoBehaviour[] scene = { banner, look, new SplashLogo(), new AdmobInterstitial(), new ChartBoost(), new HeyZap() };
var quit = false;
// Application.Quit raises quitting, which sets quit so the read loop stops before it asks for
// another line.
Application.quitting += () => quit = true;
foreach (var message in new[] { "Awake", "Main", "Start" })
    Send(message);
// The texture last reported; Frame compares against it so a banner change is printed once, when it
// happens.
var shown = banner.AdDisplay.texture;

for (string line; !quit && (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
    switch (words.FirstOrDefault())
    {
        case "mouse": Input.buttons.Add(0); Input.axes["Mouse X"] = Number(1); Input.axes["Mouse Y"] = Number(2); break;
        case "touch": Input.touches = new[] { new Touch { position = new Vector2(Number(1), Number(2)) } }; break;
        case "escape": Input.keysUp.Add(KeyCode.Escape); break;
        case "click": banner.OnMouseUp(); break;
        case "wait":
            // "wait 2" gives 120 frames: this loop plays 119 and the Frame after the switch plays
            // the 120th, so every command ends with exactly one frame.
            for (var frames = (int)MathF.Round(Number(1) * 60); frames > 1 && !quit; frames--)
                Frame();
            break;
    }
    Frame();
    Console.WriteLine($"t = {Time.time:F2} s, camera {look.transform.localRotation}");
}

void Send(string message)
{
    // GetMethod finds only public methods, and ?. skips a script that has no method of that name.
    foreach (var script in scene)
        script.GetType().GetMethod(message)?.Invoke(script, null);
}

void Frame()
{
    Send("Update");
    Time.Step(1 / 60f);
    // Input is cleared after Update and the clock step, so what one line sets lasts for a single
    // frame.
    Input.ResetInputAxes();
    if (banner.AdDisplay.texture != shown)
        Console.WriteLine($"t = {Time.time:F2} s, banner shows {(shown = banner.AdDisplay.texture).name}");
}
