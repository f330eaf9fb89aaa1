// Stand-in for Unity's Transform, with no parent.
using System;

namespace UnityEngine;

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = new Quaternion(0, 0, 0, 1);
    public Vector3 localScale = new Vector3(1, 1, 1);

    public Vector3 TransformPoint(Vector3 point) => position + rotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);

    public Vector3 InverseTransformPoint(Vector3 point)
    {
        Vector3 local = new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w) * (point - position);
        return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
    }

    public void LookAt(Transform target)
    {
        Vector3 direction = target.position - position;
        float yaw = MathF.Atan2(direction.x, direction.z) * 180 / MathF.PI;
        float pitch = -MathF.Asin(direction.y / direction.magnitude) * 180 / MathF.PI;
        rotation = Quaternion.AngleAxis(yaw, Vector3.up) * Quaternion.AngleAxis(pitch, new Vector3(1, 0, 0));
    }
}
