// The "Menu" scene, built in code.
using UnityEngine;

public static class menuScene {

	public static void Build () {
	}
}
