// Stand-in for Unity's Application; screenshots are blank, as there is no renderer.
using System.IO;
using System.Linq;
using SkiaSharp;

namespace UnityEngine;

public static class Application
{
    public static int loadedLevel;
    public static bool isPlaying = true;

    /// <summary>
    /// Loads no scene, unlike Unity: it only drops unkept objects and sends OnLevelWasLoaded at
    /// once.
    /// </summary>
    public static void LoadLevel(int index)
    {
        loadedLevel = index;
        Engine.objects.RemoveAll(gameObject => !gameObject.kept);
        foreach (Component component in Engine.objects.SelectMany(gameObject => gameObject.components).ToArray())
        {
            Engine.Send(component, "OnLevelWasLoaded", index);
        }
    }

    public static void Quit() => isPlaying = false;

    public static void CaptureScreenshot(string filename)
    {
        using SKBitmap bitmap = new SKBitmap(Screen.width, Screen.height);
        bitmap.Erase(SKColors.Black);
        using SKData data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
        File.WriteAllBytes(filename, data.ToArray());
    }
}
