// Stand-in for the vehicle-physics package's CarExternalInput.
using UnityEngine;

public class CarExternalInput : MonoBehaviour
{
    protected CarControl m_CarControl;

    public virtual void Awake() => m_CarControl = GetComponent<CarControl>();
}
