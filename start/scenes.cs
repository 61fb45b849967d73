// The host's scene loader: the first scene and the "Menu" scene, built in code (the scenes are not in
// the repository). Application.LoadLevel hands the level name here.
using UnityEngine;

public static class scenes {

	public const string First = "Intro";

	// A fresh world, the first scene loaded.
	public static void Boot (string prefsPath) {
		Host.Reset(prefsPath);
		Host.sceneLoader = Load;
		Host.LoadScene(First);
	}

	public static void Load (string name) {
		build.NewScene();
		if (name == First) BuildFirst();
		else if (name == "Menu") menuScene.Build();
		else Debug.Log("No scene named " + name);
	}

	// The movie plays; when it ends or a key is pressed loadSpinner loads "Menu".
	static void BuildFirst () {
		GameObject loading = build.Obj("Loading");
		loading.AddComponent<loadSpinner>();
		build.Prefab(loading);
		GameObject video = build.Obj("Video", null, new Vector3(0, 0, 5));
		build.Rend(video);
		playVideo play = video.AddComponent<playVideo>();
		MovieTexture movie = new MovieTexture();
		movie.name = "movie";
		movie.duration = 3f;
		play.movie = movie;
		play.loading = loading;
	}
}
