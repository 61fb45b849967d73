// The start: loads the first scene, then runs the frame loop on standard input (one line a frame, see
// README) until Application.Quit or the end of the input, and prints the active root objects.
using System;
using System.IO;
using UnityEngine;

public static class startProgram {

	static int Main (string[] args) {
		string prefs = Environment.GetEnvironmentVariable("PREFS_FILE");
		if (string.IsNullOrEmpty(prefs))
			prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-start", "playerprefs.txt");
		scenes.Boot(prefs);
		UnityEngine.Random.seed = Environment.TickCount;	// a new game each launch, as the engine seeds it
		string line;
		while (!Host.quitRequested && (line = Console.In.ReadLine()) != null)
			driver.Run(line);
		foreach (GameObject go in Host.RootObjects())
			Console.WriteLine(go.name + " " + go.transform.position);
		return 0;
	}
}
