// Stand-in for Unity's Renderer; the host sets its bounds.
namespace UnityEngine;

public class Renderer : Component
{
    public Bounds bounds;
}
