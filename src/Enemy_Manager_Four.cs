/*
 * Once both EnemyOne and EnemyTwo have been called, schedules FightOver for two seconds later,
 * which shows the fading image and 2.5 seconds after that loads the Drop4 scene.
 */
using UnityEngine;

public class Enemy_Manager_Four : MonoBehaviour {

    public GameObject fadingImage;
    private bool thug1;
    private bool thug2;


    // Use this for initialization
    void Start ()
    {
        thug1 = false;
        thug2 = false;
    }
	// Update is called once per frame
	void Update ()
    {
        if (thug1 == true && thug2 == true)
        {
            Invoke("FightOver", 2);
            // Without this, every later frame would schedule FightOver again.
            enabled = false;
        }
    }
    void FightOver()
    {
        fadingImage.SetActive(true);
        Invoke("NextScene", 2.5f);
    }
    void NextScene()
    {
        Application.LoadLevel("Drop4");
    }
    public void EnemyOne ()
    {
        thug1 = true;
    }
    public void EnemyTwo ()
    {
        thug2 = true;
    }
}
