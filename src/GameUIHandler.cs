using UnityEngine;
using UnityEngine.UI;


public class GameUIHandler : MonoBehaviour {

    public BikeControl bikeControl;
    public Game game;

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
        bikeControl.accelInput = -1.0f;
    }

    public void OnBrakeUp()
    {
        bikeControl.accelInput = 0.0f;
    }
	
	public void OnChangeCamera()
    {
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
