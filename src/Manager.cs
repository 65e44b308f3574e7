/*
 * Spawns bikes and hides them based on an integer "GameState" stored in PlayerPrefs. Start spawns
 * a copy of bikeToStart. After that, Update polls the state each frame: 0 spawns a new copy, and 1
 * deactivates the found clone and resets to 0. The bool flags choose which clone name Update looks
 * up.
 */
using UnityEngine;


public class Manager : MonoBehaviour {

	public GameObject bikeToStart;
	public GameObject bikeToEnd;
	public bool bike1;
	public bool bike11;
	public bool bike2;
	public bool bike3;
	
	// Use this for initialization
	void Start () {
		StartGame ();
	}
	
	// Update is called once per frame
	void Update () {
		if (bike1) 
		{
			// With several flags set, later blocks see the state written by earlier ones, so a 1
			// can become 0 and respawn within one frame.
			bikeToEnd = GameObject.Find ("Bike1(Clone)");
			if (PlayerPrefs.GetInt ("GameState") == 0) 
			{
				StartGame();
			}
			if (PlayerPrefs.GetInt ("GameState") == 1) 
			{
				RestartGame();
			}
		}
		if (bike11) 
		{
			bikeToEnd = GameObject.Find ("Bike11(Clone)");
			if (PlayerPrefs.GetInt ("GameState") == 0) 
			{
				StartGame();
			}
			if (PlayerPrefs.GetInt ("GameState") == 1) 
			{
				RestartGame();
			}
		}
		if (bike2) 
		{
			bikeToEnd = GameObject.Find ("Bike2(Clone)");
			if (PlayerPrefs.GetInt ("GameState") == 0) 
			{
				StartGame();
			}
			if (PlayerPrefs.GetInt ("GameState") == 1) 
			{
				RestartGame();
			}
		}
		if (bike3) 
		{
			bikeToEnd = GameObject.Find ("Bike3(Clone)");
			if (PlayerPrefs.GetInt ("GameState") == 0) 
			{
				StartGame();
			}
			if (PlayerPrefs.GetInt ("GameState") == 1) 
			{
				RestartGame();
			}
		}
	}

	public void StartGame()
	{
		Instantiate (bikeToStart);
		// State 2 matches neither branch in Update, so nothing more happens while it holds.
		PlayerPrefs.SetInt ("GameState", 2);
	}
	public void RestartGame()
	{
		bikeToEnd.active = false;
		// Resetting to 0 makes Update's next check spawn another bike.
		PlayerPrefs.SetInt ("GameState", 0);
	}
}
