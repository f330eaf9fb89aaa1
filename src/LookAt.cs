using UnityEngine;

/// <summary>
/// Also runs in the editor, so the facing can be seen while editing.
/// </summary>
[ExecuteInEditMode]
public class LookAt : MonoBehaviour {

    public Transform target;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(target);
    }
}
