// A stand-in for the Mad Level Manager asset: the profile is the level progress, kept in
// PlayerPrefs under keys that begin with "MadLevel".
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevelProfile
	{
		public static void Reset () => PlayerPrefs.DeleteKeysStartingWith ("MadLevel");
	}

	public static class MadLevel
	{
		public static void ReloadCurrent () => Application.LoadLevel (Application.loadedLevelName);
	}
}
