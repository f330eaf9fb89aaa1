// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine;

public static class Mathf
{
    /// <summary>
    /// Throws when min exceeds max, which Unity's Mathf.Clamp does not.
    /// </summary>
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}
