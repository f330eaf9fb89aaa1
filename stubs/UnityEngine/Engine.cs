// The engine stand-in's host part: it holds the scene and runs frames as Unity's player loop does.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static readonly List<GameObject> objects = new();
    internal static readonly List<GameObject> destroyed = new();
    private static readonly List<(float time, IEnumerator routine)> routines = new();

    public static void Step(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        foreach (Component component in objects.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components).ToArray())
        {
            if (!component.started)
            {
                component.started = true;
                Send(component, "Start");
            }
            Send(component, "Update");
        }
        foreach (var waiting in routines.ToArray())
        {
            if (waiting.time <= Time.time)
            {
                routines.Remove(waiting);
                Run(waiting.routine);
            }
        }
        objects.RemoveAll(destroyed.Contains);
        destroyed.Clear();
        Input.keysDown.Clear();
    }

    public static void Reset()
    {
        objects.Clear();
        routines.Clear();
        Time.time = 0;
        Time.timeScale = 1;
        Application.loadedLevel = 0;
        Application.isPlaying = true;
    }

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            routines.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
        }
    }

    internal static void Send(Component target, string message, params object[] arguments)
    {
        // A message returning IEnumerator, such as a coroutine Start, is only created here, not
        // run as Unity runs it.
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, arguments);
    }
}
