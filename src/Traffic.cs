/*
 * Runs one lane of traffic along this object's local z axis, inside a window that spans from
 * boundBackward behind to boundForward ahead of the player. All cars move forward at carSpeed and
 * are destroyed once they leave the window. Two spawn cursors, one behind the window and one
 * ahead, also advance at carSpeed. When a cursor is inside the window, a random car prefab is
 * spawned there and the cursor is pushed outward by a random gap between minCarDistance and
 * maxCarDistance.
 */
using UnityEngine;
using System.Collections.Generic;

using Random = UnityEngine.Random;

public class Traffic : MonoBehaviour {

    public GameObject[] trafficCars;
    public Transform playerPosition;
    public float boundForward = 50.0f;
    public float boundBackward = 50.0f;
    public float minCarDistance = 10.0f;
    public float maxCarDistance = 20.0f;
    public float carSpeed = 20.0f;

    private class Car
    {
        /// <summary>
        /// Position along the local z axis; the object's world position is rebuilt from it each
        /// frame.
        /// </summary>
        public float pos;
        public GameObject go;
    }

    private float carBackwardPos;
    private float carForwardPos;
    private List<Car> cars = new List<Car>();


    // Use this for initialization
    void Start () 
    {
        // Compute local coordinates of player
        Vector3 localPlayerPos = transform.InverseTransformPoint(playerPosition.transform.position);

        // Compute position
        float playerPos = Vector3.Dot(Vector3.forward, localPlayerPos);

        // Compute extents
        float forward = playerPos + boundForward;
        float backward = playerPos - boundBackward;

        // Start cars
        carBackwardPos = backward - Random.Range(minCarDistance, maxCarDistance);
        // Like the backward cursor, this one starts a random gap outside the window.
        carForwardPos = forward + Random.Range(minCarDistance, maxCarDistance);
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Compute local coordinates of player
        Vector3 localPlayerPos = transform.InverseTransformPoint(playerPosition.transform.position);

        // Compute position
        float playerPos = Vector3.Dot(Vector3.forward, localPlayerPos);

        // Compute extents
        float forward = playerPos + boundForward;
        float backward = playerPos - boundBackward;

        // Move cars
        for (int i = 0; i < cars.Count; ++i)
        {
            cars[i].pos += carSpeed * Time.deltaTime;
            cars[i].go.transform.position = transform.TransformPoint(new Vector3(0, 0, cars[i].pos));
        }

        // Remove distant cars
        for (int i = cars.Count - 1; i >= 0; --i)
        {
            // Iterating backwards keeps RemoveAt from skipping the entry after a removed car.
            if (cars[i].pos < backward | cars[i].pos > forward)
            {
                Destroy(cars[i].go);
                cars.RemoveAt(i);
            }
        }

        // Compute rotation to use
        Quaternion rot = transform.rotation;

        // Add new cars
        carBackwardPos += carSpeed * Time.deltaTime;
        if (carBackwardPos > backward)
        {
            Vector3 pos = transform.TransformPoint(new Vector3(0, 0, carBackwardPos));
            Car car = new Car();
            car.pos = carBackwardPos;
            car.go = (GameObject)Instantiate(GetRandomCar(), pos, rot);
            cars.Add(car);

            // After spawning, the cursor drops back by a random gap, for example 10 to 20 units
            // with the defaults.
            carBackwardPos -= Random.Range(minCarDistance, maxCarDistance);
        }

        // Clamp to min distance
        if (carBackwardPos < backward - maxCarDistance)
        {
            // If the player outruns the traffic, this cursor falls ever further behind; capping it
            // at maxCarDistance behind the window (80 when backward is 100) keeps it from lagging
            // far back.
            carBackwardPos = backward - maxCarDistance;
        }

        // Add new cars
        carForwardPos += carSpeed * Time.deltaTime;
        if (carForwardPos < forward)
        {
            Vector3 pos = transform.TransformPoint(new Vector3(0, 0, carForwardPos));
            Car car = new Car();
            car.pos = carForwardPos;
            car.go = (GameObject)Instantiate(GetRandomCar(), pos, rot);
            cars.Add(car);

            carForwardPos += Random.Range(minCarDistance, maxCarDistance);
        }

        // Clamp to min distance
        if (carForwardPos > forward + maxCarDistance)
        {
            // Likewise, if the traffic outruns the player, this cursor is held at most
            // maxCarDistance ahead of the window.
            carForwardPos = forward + maxCarDistance;
        }
    }

    GameObject GetRandomCar() 
    {
        // The int overload's upper bound is exclusive, so any index from 0 to Length - 1 can be
        // chosen.
        int index = Random.Range(0, trafficCars.Length);
        return trafficCars[index];
    }
}
