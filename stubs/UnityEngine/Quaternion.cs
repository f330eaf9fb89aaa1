// Stand-in for Unity's Quaternion: degrees, left-handed.
using System;

namespace UnityEngine;

/// <summary>
/// == is exact here; Unity's Quaternion == allows a tiny difference.
/// </summary>
public record struct Quaternion(float x, float y, float z, float w)
{
    public static Quaternion AngleAxis(float angle, Vector3 axis)
    {
        float half = angle * MathF.PI / 360;
        float scale = MathF.Sin(half) / axis.magnitude;
        return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, MathF.Cos(half));
    }

    public static Quaternion operator *(Quaternion a, Quaternion b)
    {
        return new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        Quaternion turned = rotation * new Quaternion(point.x, point.y, point.z, 0) * new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
        return new Vector3(turned.x, turned.y, turned.z);
    }
}
