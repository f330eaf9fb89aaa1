/*
 * Turns the accelerate and brake inputs into motor, brake and gear values on m_CarControl each
 * frame, and takes steering from device tilt.
 */
using System;
using UnityEngine;

using Random = UnityEngine.Random;


public class CarController : CarExternalInput
{
    public float accelInput;
    public float brakeInput;
    public float steerFactor = 0.4f;

    private int currentGear = 1;

    public override void Awake()
    {
        base.Awake();
    }

    void Start()
    {
    }

    private void Update()
    {
        float speed = m_CarControl.rigidbody.velocity.magnitude;
        // Braking while nearly stopped in forward gear switches to reverse, and any acceleration
        // switches back.
        if (currentGear == 1 && speed < 0.1f && brakeInput > 0)
        {
                currentGear = -1;
        }
        if (accelInput > 0)
        {
            currentGear = 1;
        }

        if (currentGear == 1)
        {
            m_CarControl.motorInput  = accelInput;
            m_CarControl.brakeInput = brakeInput;
        }
        else
        {
            // In reverse, the brake input drives the motor and braking is off.
            m_CarControl.motorInput = brakeInput;
            m_CarControl.brakeInput = 0;
        }

        m_CarControl.steerInput = Mathf.Clamp(Input.acceleration.x * steerFactor, -1, 1);

        m_CarControl.handbrakeInput = 0;
        m_CarControl.gearInput = currentGear;
    }
}
