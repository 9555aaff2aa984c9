using UnityEngine;
using UnityEngine.UI;

public class HealthChecker : MonoBehaviour {
    public Slider playerHealth; // reference to the slider
    public GameObject ulose;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Health under 5 stops scaled game time and shows the loss screen.
        if (playerHealth.value < 5.0f)
        {
            Time.timeScale = 0;
            ulose.SetActive(true);
        }
    }
}
