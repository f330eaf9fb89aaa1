// Stand-in for Unity's HideInInspector; there is no editor.
namespace UnityEngine;

public class HideInInspector : System.Attribute
{
}
