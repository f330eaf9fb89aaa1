/*
 * Builds a road from copies of a template tile laid end to end along z around the player. It keeps
 * the road endless by moving tiles that fall too far behind or ahead to the other end. Start
 * measures the tile's length from its renderers and places the copies, and Update does the
 * wrapping each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class EndlessRoad : MonoBehaviour {

    public GameObject instanceObject;
    public Transform playerPosition;
    public int instanceCountForward = 10;
    public int instanceCountBackward = 10;

    private float tileLength;
    private float totalLength;
    private List<GameObject> instances = new List<GameObject>();

	// Use this for initialization
	void Start () {

        Bounds bounds = new Bounds();
        Renderer[] renderers = instanceObject.GetComponentsInChildren<Renderer>();

        foreach (Renderer r in renderers)
        {
            bounds.Encapsulate(r.bounds.min);
            bounds.Encapsulate(r.bounds.max);
        }

        // The tile length is the z extent of all child renderer bounds combined.
        tileLength = bounds.size.z;
        totalLength = tileLength * (instanceCountBackward + instanceCountForward);

        // Compute local coordinates of player
        Vector3 localPlayerPos = transform.InverseTransformPoint(playerPosition.transform.position);

        // Compute position
        float playerPos = Vector3.Dot(Vector3.forward, localPlayerPos);

        // Place at right offset forwards
        Vector3 instancePos = transform.position;
        Quaternion instanceRot = instanceObject.transform.rotation;

        // With 10 backward and 10 forward, this places 20 tiles at offsets of -10 to 9 tile
        // lengths from the player.
        for (int i = -instanceCountBackward; i < instanceCountForward; i++)
        {
            instancePos.z = playerPos + i * tileLength;
            GameObject instance = (GameObject)Instantiate(instanceObject, instancePos, instanceRot);
            instances.Add(instance);
        }

        // The template is hidden so that only the copies show.
        instanceObject.SetActive(false);
    }
	
    void Update()
    {
        float minPos = playerPosition.position.z - instanceCountBackward * tileLength;
        float maxPos = playerPosition.position.z + instanceCountForward  * tileLength;

        foreach (GameObject obj in instances)
        {
            // A tile that leaves the window jumps one full row length and reappears at the other
            // end; for example, 20 tiles of 10 units each move by 200.
            if (obj.transform.position.z < minPos)
            {
                Vector3 p = obj.transform.position;
                p.z += totalLength;
                obj.transform.position = p;
            }
            else if (obj.transform.position.z > maxPos)
            {
                Vector3 p = obj.transform.position;
                p.z -= totalLength;
                obj.transform.position = p;
            }
        }
    }
}
