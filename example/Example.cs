// An example that plays the engine's part: it starts the ride, then taps a button made of
// each line of standard input.
using System;
using UnityEngine;

var manager = new Manager { bikeToStart = new GameObject ("Bike1"), bike1 = true };
manager.SendMessage ("Start");
string line;
while (Application.isPlaying && (line = Console.ReadLine ()) != null) {
	var button = new clickngui { playerPrefsAction = "" };
	foreach (var field in line.Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
		var pair = field.Split ('=', 2);
		var info = typeof (clickngui).GetField (pair[0]);
		info.SetValue (button, Convert.ChangeType (pair.Length == 1 ? "true" : pair[1], info.FieldType));
	}
	button.SendMessage ("Start");
	foreach (var isPressed in new[] { true, false }) {
		button.SendMessage ("OnPress", isPressed);
		manager.SendMessage ("Update");
		manager.SendMessage ("Update");
	}
	Console.WriteLine ($"{line} | level: {Application.loadedLevelName} | riding: {GameObject.Find ("Bike1(Clone)") != null}");
}
