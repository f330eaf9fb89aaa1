// Stand-in for Unity's ExecuteInEditMode; there is no editor.
namespace UnityEngine;

public class ExecuteInEditMode : System.Attribute
{
}
