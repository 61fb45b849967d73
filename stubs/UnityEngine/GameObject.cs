// Stand-in for the Unity engine (UnityEngine.GameObject): components, activity, tags, layers, Find.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		internal bool pendingDestroy;	// waiting for its Destroy: no longer found
		internal bool isAsset;			// a prefab: not in the scene
		internal int bornFrame = World.frame;	// made during this frame: in physics from the next step, after its Start
		Transform myTransform;
		string myTag = "Untagged";
		int myLayer;

		public GameObject (string name) : this(name, true) {
		}

		internal GameObject (string name, bool register) {
			base.name = name;
			myTransform = new Transform();
			myTransform.owner = this;
			components.Add(myTransform);
			if (register) World.Add(this);
		}

		public override string name {
			get { return base.name; }
			set { World.Rename(this, base.name, value); base.name = value; }
		}

		public Transform transform { get { return myTransform; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return myTag; } set { myTag = value; } }
		public int layer { get { return myLayer; } set { myLayer = value; } }

		public bool activeSelf { get { return activeFlag; } }

		internal bool activeInHierarchy {
			get {
				for (Transform t = myTransform; t != null; t = t.parentTransform)
					if (!t.gameObject.activeFlag) return false;
				return true;
			}
		}

		// In the scene, not destroyed and not waiting for its destroy.
		internal bool Live { get { return !destroyed && !pendingDestroy && !isAsset; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component {
			T c = (T)System.Activator.CreateInstance(typeof(T), true);
			c.owner = this;
			SerializerDefaults(c);
			components.Add(c);
			if (!isAsset && activeInHierarchy) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) mb.CallAwake();
			}
			return c;
		}

		// Unity's serializer leaves no array, list or string field of a script null.
		internal static void SerializerDefaults (Component c) {
			for (System.Type type = c.GetType(); type != null && type.Assembly != typeof(Object).Assembly; type = type.BaseType) {
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.GetValue(c) != null) continue;
					System.Type ft = f.FieldType;
					if (ft.IsArray) f.SetValue(c, System.Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft == typeof(string)) f.SetValue(c, "");
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, System.Activator.CreateInstance(ft));
				}
			}
		}

		public void SetActive (bool value) {
			if (activeFlag == value) return;
			activeFlag = value;
			if (value && !isAsset && activeInHierarchy) AwakeTree();
		}

		// Awake for every script of this hierarchy that is active and not yet awake.
		internal void AwakeTree () {
			if (isAsset || !activeFlag || !activeInHierarchy) return;
			foreach (Component c in components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) mb.CallAwake();
			}
			foreach (Transform child in myTransform.children.ToArray())
				child.gameObject.AwakeTree();
		}

		public static GameObject Find (string name) {
			return World.Find(name);
		}
	}
}
