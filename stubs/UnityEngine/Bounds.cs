// Stand-in for Unity's Bounds.
using System;

namespace UnityEngine;

public struct Bounds
{
    public Vector3 min;
    public Vector3 max;

    public Vector3 size => max - min;

    public void Encapsulate(Vector3 point)
    {
        min = new Vector3(Math.Min(min.x, point.x), Math.Min(min.y, point.y), Math.Min(min.z, point.z));
        max = new Vector3(Math.Max(max.x, point.x), Math.Max(max.y, point.y), Math.Max(max.z, point.z));
    }
}
