// Stand-in for Unity's Rect.
namespace UnityEngine;

public record struct Rect(float x, float y, float width, float height)
{
    public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}
