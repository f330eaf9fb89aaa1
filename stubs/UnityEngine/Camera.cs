// Stand-in for Unity's Camera; nothing is drawn.
namespace UnityEngine;

public class Camera : Component
{
    public Rect rect = new Rect(0, 0, 1, 1);
    public bool enabled = true;
}
