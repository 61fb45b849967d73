// Stand-in for the Unity engine (rendering): plain holders of values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine {

	// Holds materials the Unity way: shared until read through `material`, then an own copy.
	public class Renderer : Component {
		Material[] mats = new Material[0];
		bool[] owned = new bool[0];		// owned[i]: mats[i] is this renderer's own copy
		bool isEnabled = true;

		internal Renderer () {
		}

		public bool enabled {
			get { return isEnabled; }
			set { isEnabled = value; }
		}

		// First read replaces the shared material with an own copy; later reads return that copy.
		public Material material {
			get {
				if (mats.Length == 0) SetSlots(1);
				if (mats[0] == null) {
					mats[0] = new Material();	// no material given: a blank one of its own
					owned[0] = true;
				}
				Own(0);
				return mats[0];
			}
			set {
				if (mats.Length == 0) SetSlots(1);
				if (ReferenceEquals(mats[0], value)) return;
				mats[0] = value;
				owned[0] = false;
			}
		}

		// Reading gives own copies of all (a new array each time); the first is `material`.
		public Material[] materials {
			get {
				for (int i = 0; i < mats.Length; i++) Own(i);
				return (Material[])mats.Clone();
			}
			set {
				mats = value == null ? new Material[0] : (Material[])value.Clone();
				owned = new bool[mats.Length];
			}
		}

		internal Material sharedMaterial {
			get { return mats.Length == 0 ? null : mats[0]; }
			set { material = value; }
		}

		void SetSlots (int n) {
			System.Array.Resize(ref mats, n);
			System.Array.Resize(ref owned, n);
		}

		void Own (int i) {
			if (owned[i] || mats[i] == null) return;
			mats[i] = new Material(mats[i]);
			owned[i] = true;
		}

		// A copy by Instantiate gets its own copies of owned materials; shared ones stay shared.
		internal override void OnCloned (Component original, Dictionary<Object, Object> map) {
			for (int i = 0; i < mats.Length; i++)
				if (owned[i] && mats[i] != null) mats[i] = new Material(mats[i]);
		}
	}

	public class Material : Object {
		Texture mainTex;
		int queue = 2000;
		Dictionary<int, Texture> textures;	// other texture slots by name id

		internal Material () {
		}

		// Copies values and name.
		internal Material (Material source) {
			name = source.name;
			mainTex = source.mainTex;
			queue = source.queue;
			if (source.textures != null) textures = new Dictionary<int, Texture>(source.textures);
		}

		public Texture mainTexture {
			get { return mainTex; }
			set { mainTex = value; }
		}

		public int renderQueue {
			get { return queue; }
			set { queue = value; }
		}

		public void SetTexture (int nameID, Texture texture) {
			if (nameID == 0) { mainTex = texture; return; }
			if (textures == null) textures = new Dictionary<int, Texture>();
			textures[nameID] = texture;
		}

		internal Texture GetTexture (int nameID) {
			if (nameID == 0) return mainTex;
			Texture t;
			if (textures != null && textures.TryGetValue(nameID, out t)) return t;
			return null;
		}
	}

	public class Texture : Object {
		internal Texture () {
		}
	}

	public class Texture2D : Texture {
		internal int width;
		internal int height;

		internal Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}

		public bool Resize (int width, int height) {
			this.width = width;
			this.height = height;
			return true;
		}

		// Nothing is read: there are no pixels.
		public void ReadPixels (Rect source, int destX, int destY, bool recalculateMipMaps) {
		}

		public void Apply () {
		}
	}

	public class RenderTexture : Texture {
		internal RenderTexture () {
		}
	}

	// Plays for `duration` seconds of real time; nothing is shown.
	public class MovieTexture : Texture {
		static List<MovieTexture> playing = new List<MovieTexture>();
		internal float duration = 3f;
		float remaining;
		bool isOn;

		internal MovieTexture () {
		}

		public void Play () {
			remaining = duration;
			isOn = true;
			if (!playing.Contains(this)) playing.Add(this);
		}

		public bool isPlaying { get { return isOn; } }

		internal static void AdvanceAll (float realDt) {
			for (int i = playing.Count - 1; i >= 0; i--) {
				MovieTexture m = playing[i];
				m.remaining -= realDt;
				if (m.remaining <= 0 || m.destroyed) {
					m.isOn = false;
					playing.RemoveAt(i);
				}
			}
		}

		internal static void Reset () {
			foreach (MovieTexture m in playing) m.isOn = false;
			playing.Clear();
		}
	}

	public class TextMesh : Component {
		string shown = "";
		int size;

		internal TextMesh () {
		}

		public string text {
			get { return shown; }
			set { shown = value; }
		}

		public int fontSize {
			get { return size; }
			set { size = value; }
		}
	}

	public class Light : Behaviour {
		float lightIntensity = 1f;
		float lightRange = 10f;
		Color lightColor = Color.white;

		internal Light () {
		}

		public float intensity {
			get { return lightIntensity; }
			set { lightIntensity = value; }
		}

		public float range {
			get { return lightRange; }
			set { lightRange = value; }
		}

		public Color color {
			get { return lightColor; }
			set { lightColor = value; }
		}
	}

	// A plain perspective camera: Screen.width x Screen.height pixels, origin bottom-left,
	// vertical field of view, looking along its transform's +z.
	public class Camera : Behaviour {
		float fov = 60f;

		internal Camera () {
		}

		public float fieldOfView {
			get { return fov; }
			set { fov = value; }
		}

		float TanHalf { get { return (float)System.Math.Tan(fov * 0.5f * Mathf.Deg2Rad); } }
		static float Aspect { get { return Screen.height == 0 ? 1f : (float)Screen.width / Screen.height; } }

		// From the camera's position through the screen point (z ignored).
		public Ray ScreenPointToRay (Vector3 position) {
			float t = TanHalf;
			float nx = Screen.width == 0 ? 0 : position.x / Screen.width * 2f - 1f;
			float ny = Screen.height == 0 ? 0 : position.y / Screen.height * 2f - 1f;
			Vector3 local = new Vector3(nx * t * Aspect, ny * t, 1f);
			return new Ray(transform.position, Quaternion.Rotate(transform.rotation, local));
		}

		// The inverse: x, y in pixels, z the depth along forward (points behind give z <= 0).
		internal Vector3 WorldToScreenPoint (Vector3 world) {
			Vector3 local = Quaternion.Rotate(Quaternion.Inverse(transform.rotation), world - transform.position);
			float z = local.z;
			float t = TanHalf;
			if (System.Math.Abs(z) < 1e-6f || t == 0) return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, z);
			float nx = local.x / (z * t * Aspect);
			float ny = local.y / (z * t);
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, z);
		}
	}

	// Holds what was drawn this frame.
	public sealed class GUI {
		internal static List<string> labels = new List<string>();
		internal static List<Texture> textures = new List<Texture>();

		GUI () {
		}

		public static void DrawTexture (Rect position, Texture image) {
			textures.Add(image);
		}

		public static void Label (Rect position, string text) {
			labels.Add(text);
		}

		internal static void BeginFrame () {
			labels.Clear();
			textures.Clear();
		}
	}
}
