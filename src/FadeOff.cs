using UnityEngine;

public class FadeOff : MonoBehaviour {

    public GameObject StartingFade;
	// Use this for initialization
	void Start () {
        // The starting fade stays visible for two seconds, then hides.
        Invoke("Off", 2);
	}
	
    void Off ()
    {
        StartingFade.SetActive(false);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
