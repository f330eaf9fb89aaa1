// Stand-in for Unity's Vector2.
namespace UnityEngine;

public record struct Vector2(float x, float y);
