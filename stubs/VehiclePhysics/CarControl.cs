// Stand-in for the vehicle-physics package's CarControl: it holds the car's inputs and moves nothing.
using UnityEngine;

public class CarControl : MonoBehaviour
{
    public Rigidbody rigidbody;
    public float motorInput;
    public float brakeInput;
    public float steerInput;
    public float handbrakeInput;
    public int gearInput;

    void Awake() => rigidbody = GetComponent<Rigidbody>();
}
