using UnityEngine;

public class Rotate : MonoBehaviour {

    public float factor = 1.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // factor is degrees per second about the local up axis; 90 gives a quarter turn each
        // second.
        transform.rotation *= Quaternion.AngleAxis(Time.deltaTime * factor, Vector3.up);
	}
}
