using UnityEngine;
using Xunit;

public class DrivingTests : SceneTest
{
    private readonly CarControl control;
    private readonly CarController controller;

    /// <summary>
    /// SceneTest's constructor has already reset the engine; the Rigidbody comes first so
    /// CarControl's Awake finds it.
    /// </summary>
    public DrivingTests()
    {
        GameObject car = new GameObject("Car");
        car.AddComponent<Rigidbody>();
        control = car.AddComponent<CarControl>();
        controller = car.AddComponent<CarController>();
    }

    private (int gear, float motor, float brake) Drive()
    {
        Steps(1);
        return (control.gearInput, control.motorInput, control.brakeInput);
    }

    [Fact]
    public void CarControllerBrakesWhileMovingReversesFromAStopAndSteersByTilt()
    {
        controller.accelInput = 1;
        Assert.Equal((1, 1f, 0f), Drive());
        (controller.accelInput, controller.brakeInput, control.rigidbody.velocity) = (0, 1, new Vector3(0, 0, 5));
        // A speed of 5 along z counts as moving, so braking brakes; 0.05 counts as stopped, so
        // braking reverses with full motor.
        Assert.Equal((1, 0f, 1f), Drive());
        control.rigidbody.velocity = new Vector3(0, 0, 0.05f);
        Assert.Equal((-1, 1f, 0f), Drive());
        (controller.accelInput, controller.brakeInput) = (1, 0);
        Assert.Equal((1, 1f, 0f), Drive());

        Input.acceleration = new Vector3(-1, 0, 0);
        Drive();
        // A tilt of -1 gives -0.4; a tilt of 5 gives 1, no more, and no handbrake.
        Assert.Equal(-0.4f, control.steerInput, 5);
        Input.acceleration = new Vector3(5, 0, 0);
        Drive();
        Assert.Equal((1f, 0f), (control.steerInput, control.handbrakeInput));
    }

    [Fact]
    public void GameUIButtonsDriveTheCarPauseResetAndChangeCamera()
    {
        Application.loadedLevel = 2;
        GameUIHandler handler = new GameObject("UI").AddComponent<GameUIHandler>();
        (handler.bikeControl, handler.game) = (controller, handler.gameObject.AddComponent<Game>());
        Camera[] cameras = handler.cameras = new[] { new GameObject("Chase").AddComponent<Camera>(), new GameObject("Top").AddComponent<Camera>() };
        cameras[1].enabled = false;

        foreach ((float x, string down, string up, int gear) in new[] { (1440f, "OnAccelerateDown", "OnAccelerateUp", 1), (480f, "OnBrakeDown", "OnBrakeUp", -1) })
        {
            TextureButton button = new GameObject("Button").AddComponent<TextureButton>();
            (button.centerX, button.centerY, button.width, button.height) = (x, 540, 200, 200);
            (button.eventTarget, button.buttonDownEvent, button.buttonUpEvent) = (handler, down, up);
            foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
            {
                // Each real pixel is two on the 1920 by 1080 layout, so x / 2, 270 hits the
                // button's centre; because the car stands still, the brake button reverses.
                Input.touches = new[] { new Touch(phase, new Vector2(x / 2, 270)) };
                // Engine.Step updates the car's components before this later button, so Drive runs
                // a further frame before reading.
                Steps(1);
                Input.touches = new Touch[0];
                Assert.Equal((gear, phase == TouchPhase.Began ? 1f : 0f, 0f), Drive());
            }
        }

        handler.OnChangeCamera();
        Assert.Equal((false, true), (cameras[0].enabled, cameras[1].enabled));
        handler.OnChangeCamera();
        Assert.Equal((true, false), (cameras[0].enabled, cameras[1].enabled));

        handler.OnPause();
        Steps(1);
        Assert.Equal(0, Time.deltaTime);
        handler.OnPause();
        Steps(1);
        // deltaTime is 0.1 times the time scale, so it is 0 while paused.
        Assert.Equal(0.1f, Time.deltaTime);

        handler.OnPause();
        handler.OnReset();
        Assert.Equal((2, 1f), (Application.loadedLevel, Time.timeScale));
        // Reset reloads level 2 unpaused; nothing was kept, so no object remains.
        Assert.Empty(Engine.objects);
    }
}
