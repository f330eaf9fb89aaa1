// Stand-in for Unity's Touch.
namespace UnityEngine;

public record struct Touch(TouchPhase phase, Vector2 position, int fingerId = 0);
