// Stand-in for Unity's MonoBehaviour.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Engine.Run(Call(methodName, time));

    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

    private IEnumerator Call(string methodName, float time)
    {
        yield return new WaitForSeconds(time);
        Engine.Send(this, methodName);
    }
}
