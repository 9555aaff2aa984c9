/*
 * Waits until both EnemyOne and EnemyTwo have been called, then shows the fading image two seconds
 * later and loads scene Drop3 after 2.5 more seconds.
 */
using UnityEngine;

public class enemy_Manageer : MonoBehaviour 
{
	public GameObject fadingImage;
	
	bool thug1;
	bool thug2;

	void Start ()
	{
		thug1 = false;
		thug2 = false;
	}
	
	void Update () 
	{
		if(thug1 && thug2)
		{
			Invoke ("FightOver", 2f);
			// Disabling stops Update, so FightOver is scheduled only once.
			enabled = false;
		}
	}
	void FightOver()
	{
		fadingImage.SetActive (true);
		Invoke("NextScene", 2.5f);
	}
	void NextScene()
	{
		Application.LoadLevel ("Drop3");
	}

	public void EnemyOne()
	{
		thug1 = true;
	}
	
	public void EnemyTwo()
	{
		thug2 = true;
	}
}
