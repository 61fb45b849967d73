// The start's helpers for building scene objects and prefabs in code, as the engine would load them
// from scene and asset files. Missing art (textures, materials, sounds, clips) is a blank placeholder.
using System.Reflection;
using UnityEngine;

public static class build {
	static System.Collections.Generic.Dictionary<string, object> cache = new System.Collections.Generic.Dictionary<string, object>();

	// Each prefab is built once a scene load: later callers get the same one.
	public static T Cached<T> (string key, System.Func<T> make) {
		object found;
		if (!cache.TryGetValue(key, out found)) cache[key] = found = make();
		return (T)found;
	}

	public static void NewScene () {
		cache.Clear();
	}

	// A new scene object, under the parent when one is given, at that local position.
	public static GameObject Obj (string name, Transform parent = null, Vector3 localPosition = default(Vector3)) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = localPosition;
		go.transform.localRotation = Quaternion.identity;
		return go;
	}

	// Takes a built hierarchy out of the scene: a prefab for Instantiate.
	public static GameObject Prefab (GameObject root) {
		return Host.MakePrefab(root);
	}

	public static BoxCollider Box (GameObject go, Vector3 size, bool trigger = false) {
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	public static SphereCollider Sphere (GameObject go, float radius, bool trigger = false) {
		SphereCollider sphere = go.AddComponent<SphereCollider>();
		sphere.radius = radius;
		sphere.isTrigger = trigger;
		return sphere;
	}

	public static Rigidbody Body (GameObject go, bool gravity = true) {
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.useGravity = gravity;
		return body;
	}

	// A Renderer with a blank material of that name.
	public static Renderer Rend (GameObject go, string material = null) {
		Renderer r = go.AddComponent<Renderer>();
		r.sharedMaterial = Mat(material ?? go.name);
		return r;
	}

	// An Animation with blank clips; the first is the default clip.
	public static Animation Anim (GameObject go, params string[] clips) {
		Animation anim = go.AddComponent<Animation>();
		foreach (string clip in clips) anim.AddClip(clip, 1f);
		if (clips.Length > 0) anim.clip = clips[0];
		return anim;
	}

	public static TextMesh Text (GameObject go, string text = "") {
		TextMesh mesh = go.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	public static Texture Tex (string name) {
		Texture2D t = new Texture2D(4, 4);
		t.name = name;
		return t;
	}

	public static Material Mat (string name) {
		Material m = new Material();
		m.name = name;
		m.mainTexture = Tex(name);
		return m;
	}

	public static AudioClip Clip (string name, float length = 1f) {
		return new AudioClip(name, length);
	}

	// Every still-empty Texture, Material and AudioClip field of the component (and AudioClip
	// arrays) gets a blank placeholder named after the field.
	public static void BlankArt (Component c) {
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			object v = f.GetValue(c);
			if (f.FieldType == typeof(Texture) && v == null) f.SetValue(c, Tex(f.Name));
			else if (f.FieldType == typeof(Material) && v == null) f.SetValue(c, Mat(f.Name));
			else if (f.FieldType == typeof(AudioClip) && v == null) f.SetValue(c, Clip(f.Name));
			else if (f.FieldType == typeof(AudioClip[]) && (v == null || ((AudioClip[])v).Length == 0)) f.SetValue(c, new AudioClip[] { Clip(f.Name) });
		}
	}

	// Sets a public field by name (for the long lists of fields that a script reads).
	public static void Set (Component c, string field, object value) {
		FieldInfo f = c.GetType().GetField(field);
		if (f == null) throw new System.ArgumentException(c.GetType().Name + " has no field " + field);
		f.SetValue(c, value);
	}
}
