/*
 * Handles press events on a UI element by running whichever actions its inspector flags enable:
 * loading scenes, quitting, storing PlayerPrefs values, paying out coins, resetting level progress
 * and cycling a camera mode. Each flag is tested independently in turn, so one event can run
 * several actions.
 */
using UnityEngine;

public class clickngui : MonoBehaviour
{
	public string playerPrefsAction;
	public bool trueorfalse;
	public bool camera;
	public bool value;
	public bool submitRecording;
	public bool showLeaderboard;
	public int valuenumber;
	public bool loadLevel;
	public bool loadGarage;
	public bool loadMain;
	public bool loadStats;
	public bool resetMad;
	public bool retrieveCoins;
	public bool exit;
	public bool restartLevel;


	private void Start ()
	{



		int actioninfo = PlayerPrefs.GetInt (playerPrefsAction);


	}




	private void FixedUpdate ()
	{
	}



	private void OnPress (bool isPressed)
	{


		// No isPressed check here, so this runs on both the true and the false call.
		if (loadLevel) {

			Application.LoadLevel (playerPrefsAction);

		}

		if (loadGarage) {

			Application.LoadLevel ("tomain");

		}

		if (value && isPressed) {

			PlayerPrefs.SetInt (playerPrefsAction, 1);

		}

		if (exit) {

			Application.Quit ();

		}

		if (retrieveCoins) {

			// Pays 250 coins per counted ad, so 100 coins and a counter of 3 give 850; zeroing the
			// counter afterwards stops the same ads paying twice.
			PlayerPrefs.SetFloat ("Coins", PlayerPrefs.GetFloat ("Coins") + PlayerPrefs.GetInt ("AdsCounter") * 250);

			PlayerPrefs.SetInt ("AdsCounter", 0);

		}


		if (trueorfalse) {

			if (isPressed) {

				PlayerPrefs.SetString (playerPrefsAction, "true");

			} else {

				PlayerPrefs.SetString (playerPrefsAction, "false");

				// Only releases are counted.
				PlayerPrefs.SetInt (playerPrefsAction + "Counter", PlayerPrefs.GetInt (playerPrefsAction + "Counter") + 1);

			}
		}

		if (resetMad) {

			MadLevelManager.MadLevelProfile.Reset ();

			MadLevelManager.MadLevel.ReloadCurrent ();

		}

		if (camera && isPressed) {

			// Cycles 0→1→2→3→4→1, so 0 is never returned to; values outside 0–4 are left
			// unchanged.
			if (PlayerPrefs.GetInt ("CameraMode") == 0) {

				PlayerPrefs.SetInt ("CameraMode", 1);

				PlayerPrefs.SetInt ("CameraModeLast", 1);

			} else if (PlayerPrefs.GetInt ("CameraMode") == 1) {

				PlayerPrefs.SetInt ("CameraMode", 2);

				PlayerPrefs.SetInt ("CameraModeLast", 2);

			} else if (PlayerPrefs.GetInt ("CameraMode") == 2) {

				PlayerPrefs.SetInt ("CameraMode", 3);

				PlayerPrefs.SetInt ("CameraModeLast", 3);

			} else if (PlayerPrefs.GetInt ("CameraMode") == 3) {

				PlayerPrefs.SetInt ("CameraMode", 4);

				PlayerPrefs.SetInt ("CameraModeLast", 4);

			} else if (PlayerPrefs.GetInt ("CameraMode") == 4) {

				PlayerPrefs.SetInt ("CameraMode", 1);

				PlayerPrefs.SetInt ("CameraModeLast", 1);

			}

		}

		if (restartLevel && isPressed) {

			PlayerPrefs.SetInt ("GameState", 1);

		}

	}



}
