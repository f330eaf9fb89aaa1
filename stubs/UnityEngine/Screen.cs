// Stand-in for Unity's Screen, which the host sets.
namespace UnityEngine;

public static class Screen
{
    public static int width;
    public static int height;
}
