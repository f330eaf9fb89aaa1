// Stand-in for Unity's Time, which Engine.Step advances.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime;
    public static float time;
    public static float timeScale = 1;
}
