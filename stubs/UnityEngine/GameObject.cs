// Stand-in for Unity's GameObject, with no hierarchy.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject : Object
{
    internal readonly List<Component> components = new();
    internal bool kept;
    public readonly Transform transform;
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        Add(component);
        return component;
    }

    internal void Add(Component component)
    {
        // Unity's serialization leaves public strings empty, not null.
        foreach (FieldInfo field in component.GetType().GetFields())
        {
            if (field.FieldType == typeof(string) && field.GetValue(component) == null)
            {
                field.SetValue(component, string.Empty);
            }
        }
        component.gameObject = this;
        components.Add(component);
        Engine.Send(component, "Awake");
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>() => components.OfType<T>().ToArray();

    /// <summary>
    /// Sends no OnEnable or OnDisable, unlike Unity's SetActive; it only starts or stops the
    /// object's updates.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
}
