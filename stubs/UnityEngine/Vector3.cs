// Stand-in for Unity's Vector3.
using System;

namespace UnityEngine;

/// <summary>
/// == is exact here; Unity's Vector3 == allows a tiny difference.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 up => new Vector3(0, 1, 0);
    public float magnitude => MathF.Sqrt(Dot(this, this));

    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
}
