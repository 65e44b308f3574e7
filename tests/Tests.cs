/*
 * Drives the Manager and clickngui scripts through the engine stubs, calling Start, OnPress and
 * Update by name with SendMessage as the engine would. Press runs Start and a press-down, and Tap
 * adds the release, so a test can check PlayerPrefs between the two halves of a tap. All tests
 * share the static PlayerPrefs, scene list and Application fields, and PlayerPrefs writes through
 * to PlayerPrefs.txt, so values outlive a test; several tests set the keys they check before
 * acting.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	static clickngui Press (clickngui button)
	{
		// Buttons built without a key get an empty string before Start runs.
		button.playerPrefsAction ??= "";
		button.SendMessage ("Start");
		button.SendMessage ("OnPress", true);
		return button;
	}

	static void Tap (clickngui button)
	{
		Press (button).SendMessage ("OnPress", false);
	}

	[Fact]
	public void RoundStartSpawnsTheBike ()
	{
		// Set first because the file-backed PlayerPrefs may carry GameState from an earlier test
		// or run.
		PlayerPrefs.SetInt ("GameState", 0);
		new Manager { bikeToStart = new GameObject ("Bike1"), bike1 = true }.SendMessage ("Start");
		Assert.NotNull (GameObject.Find ("Bike1(Clone)"));
		Assert.Equal (2, PlayerPrefs.GetInt ("GameState"));
	}

	[Fact]
	public void RestartRespawnsTheBike ()
	{
		var manager = new Manager { bikeToStart = new GameObject ("Bike2"), bike2 = true };
		manager.SendMessage ("Start");
		var button = Press (new clickngui { restartLevel = true });
		Assert.Equal (1, PlayerPrefs.GetInt ("GameState"));
		// One Update after the press-down must hide the running bike and drop GameState from 1 to
		// 0; the release and a further Update then spawn a fresh clone and set it to 2.
		manager.SendMessage ("Update");
		Assert.False (manager.bikeToEnd.active);
		Assert.Equal (0, PlayerPrefs.GetInt ("GameState"));
		button.SendMessage ("OnPress", false);
		manager.SendMessage ("Update");
		Assert.NotNull (GameObject.Find ("Bike2(Clone)"));
		Assert.Equal (2, PlayerPrefs.GetInt ("GameState"));
	}

	[Fact]
	public void ButtonsLoadLevelsAndQuit ()
	{
		Tap (new clickngui { loadGarage = true });
		Assert.Equal ("tomain", Application.loadedLevelName);
		Tap (new clickngui { loadLevel = true, playerPrefsAction = "Level2" });
		Assert.Equal ("Level2", Application.loadedLevelName);
		Tap (new clickngui { exit = true });
		// In the stubs isPlaying stays false for every later test in the process.
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void RetrieveCoinsTurnsAdsIntoCoins ()
	{
		PlayerPrefs.SetFloat ("Coins", 100);
		PlayerPrefs.SetInt ("AdsCounter", 3);
		Tap (new clickngui { retrieveCoins = true });
		// Starting from 100 coins, three counted ads end at 850, so each ad adds 250 and the
		// counter is cleared.
		Assert.Equal (850, PlayerPrefs.GetFloat ("Coins"));
		Assert.Equal (0, PlayerPrefs.GetInt ("AdsCounter"));
	}

	[Fact]
	public void TrueOrFalseHoldsTheKeyAndCountsPresses ()
	{
		PlayerPrefs.SetInt ("BrakeCounter", 4);
		var button = Press (new clickngui { trueorfalse = true, playerPrefsAction = "Brake" });
		Assert.Equal ("true", PlayerPrefs.GetString ("Brake"));
		button.SendMessage ("OnPress", false);
		Assert.Equal ("false", PlayerPrefs.GetString ("Brake"));
		// One full tap moves the counter from 4 to 5, while the key reads "true" only between
		// press and release.
		Assert.Equal (5, PlayerPrefs.GetInt ("BrakeCounter"));
	}

	[Fact]
	public void ValueSetsTheKey ()
	{
		PlayerPrefs.SetInt ("Sound", 0);
		Press (new clickngui { value = true, playerPrefsAction = "Sound" });
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
	}

	/// <summary>
	/// Modes 0 and 4 both move to 1 while 7 stays 7, and CameraModeLast must follow CameraMode each
	/// time.
	/// </summary>
	[Theory]
	[InlineData (0, 1)]
	[InlineData (4, 1)]
	[InlineData (7, 7)]
	public void CameraCyclesModes (int mode, int next)
	{
		PlayerPrefs.SetInt ("CameraMode", mode);
		PlayerPrefs.SetInt ("CameraModeLast", mode);
		Tap (new clickngui { camera = true });
		Assert.Equal (next, PlayerPrefs.GetInt ("CameraMode"));
		Assert.Equal (next, PlayerPrefs.GetInt ("CameraModeLast"));
	}

	[Fact]
	public void ResetMadClearsProgressAndReloads ()
	{
		PlayerPrefs.SetInt ("MadLevelProfile.Level1", 1);
		PlayerPrefs.SetInt ("Level1Stars", 3);
		Application.LoadLevel ("Level1");
		Tap (new clickngui { resetMad = true });
		Assert.Equal (0, PlayerPrefs.GetInt ("MadLevelProfile.Level1"));
		// Level1Stars lacks the "MadLevel" prefix, so it keeps 3 while the profile key reads 0.
		Assert.Equal (3, PlayerPrefs.GetInt ("Level1Stars"));
		Assert.Equal ("Level1", Application.loadedLevelName);
	}
}
