// Stand-in for the store platform's achievement service, a sign-in and stats service that these
// machines lack and that is not rebuilt: it keeps the keys it was told, and nothing else.
using System.Collections.Generic;

public static class achievementService {
	public static readonly HashSet<string> unlocked = new HashSet<string>();

	// Reports an achievement under its short key; repeats are kept once.
	public static void Unlock (string key) {
		unlocked.Add(key);
	}
}
