/*
 * Once each of EnemyOne, EnemyTwo and EnemyThree has been called, schedules FightOver for two
 * seconds later, which shows the fading image and after a further 2.5 seconds loads the Drop3
 * scene.
 */
using UnityEngine;

public class Enemy_Manager_Five : MonoBehaviour {

    public GameObject fadingImage;
    private bool thug1;
    private bool thug2;
    private bool thug3;


    // Use this for initialization
    void Start()
    {
        thug1 = false;
        thug2 = false;
        thug3 = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (thug1 == true && thug2 == true && thug3 == true)
        {
            Invoke("FightOver", 2);
            // Disabling this component stops Update, so FightOver is scheduled only once.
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
        Application.LoadLevel("Drop3");
    }
    public void EnemyOne()
    {
        thug1 = true;
    }
    public void EnemyTwo()
    {
        thug2 = true;
    }
    public void EnemyThree()
    {
        thug3 = true;
    }
}
