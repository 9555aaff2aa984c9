/*
 * A Player-tagged object entering this trigger makes the horse kinematic so physics stops moving
 * it, shows the fading image, hides the controls and loads Fight3 after two seconds.
 */
using UnityEngine;

public class Horse_Collider_Three : MonoBehaviour {

    public GameObject Horse;
    public GameObject FadingImage;
    public GameObject Controls;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Horse.GetComponent<Rigidbody>().isKinematic = true;
            FadingImage.SetActive(true);
            Controls.SetActive(false);
            Invoke("FightingScene", 2);
        }
    }
    void FightingScene()
    {
        Application.LoadLevel("Fight3");
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
