// Stand-in for Unity's Random.
namespace UnityEngine;

public static class Random
{
    private static readonly System.Random generator = new();

    /// <summary>
    /// Never returns max; Unity's float Range can.
    /// </summary>
    public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);

    public static int Range(int min, int max) => generator.Next(min, max);
}
