// Stand-in for Unity's Object.
namespace UnityEngine;

public class Object
{
    public string name;

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        GameObject source = (GameObject)original;
        GameObject clone = new GameObject(source.name + "(Clone)");
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        clone.transform.localScale = source.transform.localScale;
        foreach (Component component in source.components)
        {
            if (!(component is Transform))
            {
                // Also copies started, so unlike Unity a started component's clone never gets
                // Start.
                clone.Add((Component)component.MemberwiseClone());
            }
        }
        return clone;
    }

    public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);

    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
}
