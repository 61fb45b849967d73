// Stand-in for the Unity engine: the one static world (scene objects, the frame, coroutines, destroys,
// level loading) and the host's handle on it (Host).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Keeps the stub engine's single scene: every object, indexed by name, plus running
	/// coroutines, a destroy queue and the frame count, all moved on by Step, which Host drives.
	/// Each Step starts new scripts and sends Update. It then steps coroutines and advances
	/// animation, audio, movies and physics. After that it sends OnGUI, carries out due destroys,
	/// and last loads any requested level.
	/// </summary>
	internal static class World {
		internal static List<GameObject> objects = new List<GameObject>();
		static Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static int frame;
		internal static string levelToLoad;

		internal static void Clear () {
			objects.Clear();
			byName.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			frame = 0;
			levelToLoad = null;
		}

		internal static void Add (GameObject go) {
			objects.Add(go);
			Index(go, go.name);
		}

		static void Index (GameObject go, string name) {
			List<GameObject> list;
			if (!byName.TryGetValue(name, out list)) byName[name] = list = new List<GameObject>();
			list.Add(go);
		}

		internal static void Rename (GameObject go, string oldName, string newName) {
			List<GameObject> list;
			if (!byName.TryGetValue(oldName, out list) || !list.Remove(go)) return;
			Index(go, newName);
		}

		/// <summary>
		/// The whole string is looked up as one name, whereas Unity's GameObject.Find reads a name
		/// containing '/' as a hierarchy path.
		/// </summary>
		internal static GameObject Find (string name) {
			List<GameObject> list;
			if (!byName.TryGetValue(name, out list)) return null;
			foreach (GameObject go in list)
				if (go.Live && go.activeInHierarchy) return go;
			return null;
		}

		// Host-side: take a built hierarchy out of the scene, as a prefab asset.
		internal static void MakeAsset (GameObject go) {
			go.isAsset = true;
			objects.Remove(go);
			List<GameObject> list;
			if (byName.TryGetValue(go.name, out list)) list.Remove(go);
			foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
		}

		// ---- Destroy ----

		internal static void QueueDestroy (Object obj, float delay) {
			if (delay <= 0) {
				GameObject go = obj as GameObject;
				if (go != null) MarkPending(go);
			}
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void MarkPending (GameObject go) {
			go.pendingDestroy = true;
			foreach (Transform child in go.transform.children) MarkPending(child.gameObject);
		}

		static void CarryOutDestroys () {
			var due = new List<Object>();
			for (int i = 0; i < destroyQueue.Count; i++) {
				if (destroyQueue[i].Value <= Time.time) {
					due.Add(destroyQueue[i].Key);
					destroyQueue.RemoveAt(i--);
				}
			}
			foreach (Object obj in due) DestroyNow(obj);
		}

		internal static void DestroyNow (Object obj) {
			if (Object.IsNull(obj)) return;
			GameObject go = obj as GameObject;
			if (go != null) {
				SendOnDestroy(go);
				if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
				go.transform.parentTransform = null;
				Forget(go);
				return;
			}
			Component c = obj as Component;
			if (c != null) {
				c.destroyed = true;
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Messages.Send((MonoBehaviour)c, "OnDestroy", null);
				c.gameObject.components.Remove(c);
				return;
			}
			obj.destroyed = true;
		}

		static void SendOnDestroy (GameObject go) {
			go.pendingDestroy = true;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.awoken && !mb.destroyed) Messages.Send(mb, "OnDestroy", null);
			}
			foreach (Transform child in go.transform.children.ToArray()) SendOnDestroy(child.gameObject);
		}

		static void Forget (GameObject go) {
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
			List<GameObject> list;
			if (byName.TryGetValue(go.name, out list)) list.Remove(go);
			foreach (Transform child in go.transform.children) Forget(child.gameObject);
		}

		// ---- Coroutines ----

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			Coroutine co = new Coroutine();
			co.routine = routine;
			co.owner = owner;
			co.startedFrame = frame;
			if (Advance(co)) coroutines.Add(co);
			return co;
		}

		static bool Advance (Coroutine co) {
			try {
				if (!co.routine.MoveNext()) return false;
			} catch (System.Exception e) {
				Report(e, co.owner, "coroutine");
				return false;
			}
			// Here any yield other than WaitForEndOfFrame resumes on the next frame, so
			// WaitForSeconds or a nested coroutine does not wait as it does in Unity.
			co.atEndOfFrame = co.routine.Current is WaitForEndOfFrame;
			return true;
		}

		static void StepCoroutines (bool endOfFrame) {
			foreach (Coroutine co in coroutines.ToArray()) {
				if (!coroutines.Contains(co)) continue;
				if (Object.IsNull(co.owner) || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
				if (co.atEndOfFrame != endOfFrame) continue;
				if (!endOfFrame && co.startedFrame >= frame) continue;
				if (!Advance(co)) coroutines.Remove(co);
			}
		}

		// ---- Errors: a script's exception is logged and the frame goes on, as in Unity ----

		internal static List<string> errors = new List<string>();

		internal static void Report (System.Exception e, Object where, string message) {
			string text = e.GetType().Name + ": " + e.Message + " (" + (Object.IsNull(where) ? "?" : where.GetType().Name) + "." + message + ")\n" + e.StackTrace;
			errors.Add(text);
			System.Console.Error.WriteLine(text);
		}

		// ---- The frame ----

		internal static void Step () {
			frame++;
			Time.Advance();
			var scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects) {
				if (!go.Live) continue;
				foreach (Component c in go.components) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null) continue;
					if (mb.joinedFrame < frame) scripts.Add(mb);
				}
			}
			foreach (MonoBehaviour mb in scripts) {
				if (mb.started || !Runs(mb)) continue;
				mb.started = true;
				Messages.Send(mb, "Start", null);
			}
			foreach (MonoBehaviour mb in scripts)
				if (mb.started && Runs(mb)) Messages.Send(mb, "Update", null);
			StepCoroutines(false);
			Animation.AdvanceAll(Time.deltaTime);
			AudioSource.AdvanceAll(Time.unscaledDeltaTime);
			MovieTexture.AdvanceAll(Time.unscaledDeltaTime);
			// Physics runs once per frame with that frame's delta, and Step sends no FixedUpdate
			// or LateUpdate, unlike Unity's fixed-step loop.
			if (Time.deltaTime > 0) Physics.Simulate(Time.deltaTime);
			GUI.BeginFrame();
			foreach (MonoBehaviour mb in scripts)
				if (mb.started && Runs(mb) && Messages.Has(mb, "OnGUI")) Messages.Send(mb, "OnGUI", null);
			StepCoroutines(true);
			CarryOutDestroys();
			Input.EndFrame();
			if (levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				Host.LoadScene(level);
			}
		}

		static bool Runs (MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.gameObject.Live && mb.gameObject.activeInHierarchy;
		}
	}

	// The host's side of the engine: what the start program and the tests use to drive the world.
	public static class Host {
		public static float frameTime = 1f / 60f;
		public static System.Action<string> sceneLoader;
		public static bool quitRequested;

		// A fresh world: no objects, time at 0 with the default frame time, no input, PlayerPrefs read from
		// the given file.
		public static void Reset (string prefsPath) {
			frameTime = 1f / 60f;
			World.Clear();
			World.errors.Clear();
			Time.Reset();
			Input.Reset();
			Random.Reset();
			Physics.Reset();
			MovieTexture.Reset();
			AudioSource.Reset();
			AudioListener.Reset();
			GUI.BeginFrame();
			PlayerPrefs.Load(prefsPath);
			Application.loadedLevel = "";
			Screen.lockCursor = false;
			quitRequested = false;
		}

		public static void Step () {
			World.Step();
		}

		public static void Step (int frames) {
			for (int i = 0; i < frames && !quitRequested; i++) World.Step();
		}

		// Unloads every object and builds the named scene through sceneLoader.
		public static void LoadScene (string name) {
			foreach (GameObject go in World.objects.ToArray())
				if (!go.destroyed && go.transform.parentTransform == null) World.DestroyNow(go);
			Application.loadedLevel = name;
			if (sceneLoader != null) sceneLoader(name);
		}

		// Takes a built hierarchy out of the scene: it becomes a prefab for Instantiate.
		public static GameObject MakePrefab (GameObject root) {
			World.MakeAsset(root);
			return root;
		}

		public static List<GameObject> RootObjects () {
			var roots = new List<GameObject>();
			foreach (GameObject go in World.objects)
				if (go.Live && go.activeInHierarchy && go.transform.parentTransform == null) roots.Add(go);
			return roots;
		}

		public static List<string> Errors { get { return World.errors; } }
		public static int Frame { get { return World.frame; } }
	}
}
