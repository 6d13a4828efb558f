/*
 * Lists the level-select buttons and whether each is enabled, then plays one level, printing the
 * screen after each command read from standard input and its frame.
 */
using System;
using UnityEngine;

// The engine's part: the level-select menu first, then the level named by the first argument.
Scene menu = Scene.Menu();
Console.WriteLine("Level select (LevelsUnlocked " + PlayerPrefs.GetInt("LevelsUnlocked") + "):");
foreach (GameObject button in menu.objects) {
	if (button.GetComponent<UIButton>() != null) {
		Console.WriteLine("  " + button.name + (button.GetComponent<UIButton>().isEnabled ? " enabled" : " disabled"));
	}
}
// Sends OnDisable to the menu's objects and empties the list GameObject.Find searches, so the
// level's lookups never reach the menu.
GameObject.UnloadScene();

Scene scene = Scene.Level(args.Length > 0 ? int.Parse(args[0]) : 1);
Console.WriteLine("Level " + scene.levelNumber);
scene.Frame();
Console.Write(scene.Screen());
string line;
while ((line = Console.ReadLine()) != null) {
	Console.WriteLine("> " + line);
	string error = scene.Command(line);
	if (error != null) {
		Console.WriteLine(error);
	}
	scene.Frame();
	Console.Write(scene.Screen());
}
