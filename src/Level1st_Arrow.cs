/*
 * Points this object each frame at an active object named Checkpoint, or else one named
 * Destination, turning it only around the vertical axis.
 */
using UnityEngine;

public class Level1st_Arrow : MonoBehaviour {

    private GameObject currentTarget;
    private GameObject PlayerCar;
    // Use this for initialization
    void Start () {

        currentTarget = null;

    }
	
	// Update is called once per frame
	void Update () {

        // A search runs only when there is no target or the current one is inactive, and each
        // search prefers Checkpoint over Destination.
        if (currentTarget == null || !currentTarget.activeSelf)
        {
            if (GameObject.Find("Checkpoint") != null && (GameObject.Find("Checkpoint").activeSelf))
            {
                currentTarget = GameObject.Find("Checkpoint");
            }
            else if (GameObject.Find("Destination") != null && GameObject.Find("Destination").activeSelf)
            currentTarget = GameObject.Find("Destination");
          
        }
        // With nothing found, the arrow keeps its last rotation.
        if (currentTarget == null)
            return;
            // Using the arrow's own height keeps it level instead of tilting.
            Vector3 target = new Vector3(currentTarget.transform.position.x, this.transform.position.y, currentTarget.transform.position.z);
            this.transform.LookAt(target);
        
	}
}
