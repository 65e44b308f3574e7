// A stand-in for the Unity engine: only what the scripts, the example and the tests call.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which copies the object with its components and state, this stub only
		/// makes a new active object named after the original with "(Clone)" appended.
		/// </summary>
		public static GameObject Instantiate (GameObject original) => new GameObject (original.name + "(Clone)");
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> scene = new ();
		public bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			scene.Add (this);
		}

		public static GameObject Find (string name) => scene.Find (found => found.active && found.name == name);
	}

	public class MonoBehaviour : Object
	{
		public void SendMessage (string methodName, object value = null)
		{
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = File.Exists (file) ? File.ReadLines (file).Select (line => line.Split ('=', 2)).ToDictionary (pair => pair[0], pair => pair[1]) : new Dictionary<string, string> ();

		static void Save () => File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));

		internal static void DeleteKeysStartingWith (string prefix)
		{
			foreach (var key in values.Keys)
				if (key.StartsWith (prefix))
					values.Remove (key);
			Save ();
		}

		public static string GetString (string key) => values.GetValueOrDefault (key, "");

		public static int GetInt (string key) => int.TryParse (GetString (key), out var value) ? value : 0;

		public static float GetFloat (string key) => float.TryParse (GetString (key), CultureInfo.InvariantCulture, out var value) ? value : 0;

		public static void SetString (string key, string value)
		{
			values[key] = value;
			Save ();
		}

		public static void SetInt (string key, int value) => SetString (key, value.ToString ());

		public static void SetFloat (string key, float value) => SetString (key, value.ToString (CultureInfo.InvariantCulture));
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool isPlaying = true;

		/// <summary>
		/// Unity loads the scene at the end of the frame; here only the name changes.
		/// </summary>
		public static void LoadLevel (string name) => loadedLevelName = name;

		public static void Quit () => isPlaying = false;
	}
}
