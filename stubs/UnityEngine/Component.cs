// Stand-in for Unity's Component.
namespace UnityEngine;

public class Component : Object
{
    internal bool started;
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}
