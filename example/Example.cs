// Does the engine's part for the game level, building its objects as its scene would.
using System;
using System.Linq;
using System.Threading;
using GoogleMobileAds.Api;
using UnityEngine;

// Loads level 2 before any object exists, so it only sets loadedLevel.
Application.LoadLevel(2);
// Touch positions below are scaled to this size from the buttons' 1920 by 1080 layout.
Screen.width = 1280;
Screen.height = 720;

GameObject car = new GameObject("Car");
// Comes before CarControl, whose Awake, sent from AddComponent, looks it up.
car.AddComponent<Rigidbody>();
CarControl carControl = car.AddComponent<CarControl>();
GameObject tile = new GameObject("Road");
tile.AddComponent<Renderer>().bounds = new Bounds { min = new Vector3(-5, 0, -10), max = new Vector3(5, 0, 10) };
EndlessRoad road = car.AddComponent<EndlessRoad>();
(road.instanceObject, road.playerPosition) = (tile, car.transform);
Traffic traffic = new GameObject("Traffic").AddComponent<Traffic>();
(traffic.trafficCars, traffic.playerPosition) = (new[] { new GameObject("TrafficCar") }, car.transform);

Camera mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
mainCamera.transform.position = new Vector3(0, 3, -8);
mainCamera.gameObject.AddComponent<LookAt>().target = car.transform;

GameUIHandler handler = new GameObject("UI").AddComponent<GameUIHandler>();
handler.bikeControl = car.AddComponent<CarController>();
handler.game = handler.gameObject.AddComponent<Game>();
handler.cameras = new[] { mainCamera };
handler.gameObject.AddComponent<Quit>();
handler.gameObject.AddComponent<CaptureScreenshot>();
TextureButton[] buttons = { Button(1700, "OnAccelerateDown", "OnAccelerateUp"), Button(220, "OnBrakeDown", "OnBrakeUp") };

BannerAd bannerAd = new GameObject("Banner").AddComponent<BannerAd>();
(bannerAd.bannerAdUnitId, bannerAd.adPosition, bannerAd.mainCamera) = ("ca-app-pub-3940256099942544/6300978111", AdPosition.Top, mainCamera);

// Ends once Quit handles the Escape sent at frame 600, after about 10 s of game time.
for (int frame = 0; Application.isPlaying; frame++)
{
    // Accelerate for 4 s, brake from 5 s to 9 s, Space, Escape.
    int held = frame % 300;
    // The finger goes down at frame 0 of each 300-frame cycle and lifts at 239.
    TouchPhase phase = held == 0 ? TouchPhase.Began : held == 239 ? TouchPhase.Ended : TouchPhase.Stationary;
    // Frames 0 to 299 touch the accelerate button and 300 to 599 the brake; y 180 is 1080 minus
    // the buttons' centerY of 900.
    Vector2 position = new Vector2(buttons[frame / 300 % 2].centerX / 1920 * Screen.width, 180f / 1080 * Screen.height);
    Input.touches = held < 240 && frame < 600 ? new[] { new Touch(phase, position) } : new Touch[0];
    // Engine.Step clears keysDown after each frame, so each key is down for one frame.
    if (frame == 560 || frame == 600)
    {
        Input.keysDown.Add(frame == 560 ? KeyCode.Space : KeyCode.Escape);
    }

    Engine.Step(1 / 60f);
    Thread.Sleep(1000 / 60);
    if (frame % 60 == 59)
    {
        Console.WriteLine($"{Time.time:F0} s: gear {carControl.gearInput}, motor {carControl.motorInput}, brake {carControl.brakeInput}, "
            + $"traffic cars {Engine.objects.Count(gameObject => gameObject.name == "TrafficCar(Clone)")}, camera {mainCamera.rect}");
    }
}

// Reads handler, so it can only be called once handler is assigned.
TextureButton Button(float centerX, string downEvent, string upEvent)
{
    TextureButton button = new GameObject("Button").AddComponent<TextureButton>();
    (button.centerX, button.centerY, button.width, button.height) = (centerX, 900, 300, 300);
    (button.eventTarget, button.buttonDownEvent, button.buttonUpEvent) = (handler, downEvent, upEvent);
    return button;
}
