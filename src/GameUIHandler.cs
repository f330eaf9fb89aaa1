using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Receives UI button callbacks. Holding the accelerate or brake button sets the bike's input to 1
/// and releasing it sets the input to 0. Another button cycles cameras, and pause and reset are
/// passed on to game.
/// </summary>
public class GameUIHandler : MonoBehaviour {

    public CarController bikeControl;
    public Game game;
    public Camera[] cameras;

    private int currentCamera = 0;

    Text scoreText;
    Text scoreTextShadow;
    Text livesText;
    Text livesTextShadow;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void OnAccelerateDown() 
    {
        bikeControl.accelInput = 1.0f;
    }

    public void OnAccelerateUp()
    {
        bikeControl.accelInput = 0.0f;
    }

    public void OnBrakeDown()
    {
        bikeControl.brakeInput = 1.0f;
    }

    public void OnBrakeUp()
    {
        bikeControl.brakeInput = 0.0f;
    }
	
	public void OnChangeCamera()
    {
        cameras[currentCamera].enabled = false;
        // Disables the current camera and enables the next one; the index wraps, so with three
        // cameras it goes from 2 back to 0.
        currentCamera = (currentCamera + 1) % cameras.Length;
        cameras[currentCamera].enabled = true;
    }

    public void OnPause()
    {
        game.OnPause();
    }

    public void OnReset()
    {
        game.OnReset();
    }
}
