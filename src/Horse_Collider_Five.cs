using UnityEngine;

public class Horse_Collider_Five : MonoBehaviour {

    public GameObject Horse;
    public GameObject FadingImage;
    public GameObject Controls;

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            // Entering this trigger with an object tagged Player makes the horse kinematic, shows
            // the fading image, hides the controls and after a two-second delay loads the Fight5
            // scene.
            Horse.GetComponent<Rigidbody>().isKinematic = true;
            FadingImage.SetActive(true);
            Controls.SetActive(false);
            Invoke("FightingScene", 2);
        }
    }
    void FightingScene()
    {
        Application.LoadLevel("Fight5");
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
