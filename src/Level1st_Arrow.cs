using UnityEngine;

public class Level1st_Arrow : MonoBehaviour {

    private GameObject target1;
    private GameObject PlayerCar;
    // Use this for initialization
    void Start () {

        target1 = null;

    }
	
	// Update is called once per frame
	void Update () {

        // Pick a new target only when none is held or the held one was deactivated. Checkpoint
        // takes priority over Destination.
        if (target1 == null || !target1.activeSelf)
        {
            if (GameObject.Find("Checkpoint") != null && (GameObject.Find("Checkpoint").activeSelf))
            {
                target1 = GameObject.Find("Checkpoint");
            }
            else if (GameObject.Find("Destination") != null && GameObject.Find("Destination").activeSelf)
            target1 = GameObject.Find("Destination");
          
        }
        if (target1 == null)
            return;
            // Use the arrow's own height so it turns only around the vertical axis.
            Vector3 target = new Vector3(target1.transform.position.x, this.transform.position.y, target1.transform.position.z);
            this.transform.LookAt(target);
        
	}
}
