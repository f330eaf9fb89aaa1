// Stand-in for Unity's MonoBehaviour.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Engine.calls.Add((Time.time + time, this, methodName));

    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
}
