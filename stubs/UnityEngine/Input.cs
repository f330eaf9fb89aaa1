// Stand-in for Unity's Input, which the host sets.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    public static Touch[] touches = new Touch[0];
    public static Vector3 acceleration;
    public static List<KeyCode> keysDown = new();

    public static Touch GetTouch(int index) => touches[index];

    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}
