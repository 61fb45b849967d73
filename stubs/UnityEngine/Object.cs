// Stand-in for the Unity engine (UnityEngine.Object): the object model with "fake null",
// Instantiate's deep copy, deferred Destroy and FindObjectsOfType.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName = "";
		internal bool destroyed;		// carried out: from now on the object compares equal to null

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		internal static bool IsNull (Object o) {
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool (Object exists) {
			return !IsNull(exists);
		}

		public static bool operator == (Object x, Object y) {
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator != (Object x, Object y) {
			return !(x == y);
		}

		public override bool Equals (object other) {
			Object o = other as Object;
			if (o == null && other != null) return false;
			return this == o;
		}

		public override int GetHashCode () {
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString () {
			// Only the short type name is used here, so a cube prints as "Cube (GameObject)";
			// Unity prints the full name, "Cube (UnityEngine.GameObject)".
			return name + " (" + GetType().Name + ")";
		}

		// ---- Instantiate ----

		public static Object Instantiate (Object original) {
			GameObject source = SourceObject(original);
			if (source == null) return CloneAsset(original);
			return Pick(original, Clone(source, source.transform.position, source.transform.rotation));
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = SourceObject(original);
			if (source == null) return CloneAsset(original);
			return Pick(original, Clone(source, position, rotation));
		}

		static GameObject SourceObject (Object original) {
			if (IsNull(original)) throw new System.ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject) return (GameObject)original;
			if (original is Component) return ((Component)original).gameObject;
			return null;
		}

		static Object CloneAsset (Object original) {
			// Objects outside a hierarchy are copied field by field in this stub, so their arrays
			// and lists stay shared with the original. Unity copies an asset through
			// serialization, which gives the copy its own lists.
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Instantiating a component returns the matching component of the copy.
		static Object Pick (Object original, Dictionary<Object, Object> map) {
			return map[original];
		}

		static Dictionary<Object, Object> Clone (GameObject source, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneTree(source, null, map, pairs);
			root.name = source.name + "(Clone)";
			root.transform.localPosition = position;
			root.transform.localRotation = rotation;
			root.transform.localScale = source.transform.localScale;
			foreach (var pair in pairs) Repoint(pair.Value, map);
			foreach (var pair in pairs) pair.Value.OnCloned(pair.Key, map);
			root.AwakeTree();
			return map;
		}

		static GameObject CloneTree (GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs) {
			GameObject copy = new GameObject(source.name, false);
			copy.activeFlag = source.activeFlag;
			copy.tag = source.tag;
			copy.layer = source.layer;
			map[source] = copy;
			map[source.transform] = copy.transform;
			Transform t = copy.transform;
			t.localPos = source.transform.localPos;
			t.localRot = source.transform.localRot;
			t.localScl = source.transform.localScl;
			if (parent != null) {
				t.parentTransform = parent;
				parent.children.Add(t);
			}
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component cc = (Component)c.MemberwiseClone();
				cc.owner = copy;
				cc.destroyed = false;
				cc.ResetForCopy();
				copy.components.Add(cc);
				map[c] = cc;
				pairs.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			World.Add(copy);
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, t, map, pairs);
			return copy;
		}

		// Arrays and lists are copied; references into the copied hierarchy point at the copies.
		static void Repoint (Component c, Dictionary<Object, Object> map) {
			for (System.Type type = c.GetType(); type != typeof(Component) && type != null; type = type.BaseType) {
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(c);
					if (v == null) continue;
					System.Type ft = f.FieldType;
					if (v is Object) {
						Object mapped;
						if (map.TryGetValue((Object)v, out mapped)) f.SetValue(c, mapped);
					} else if (ft.IsArray) {
						System.Array a = (System.Array)((System.Array)v).Clone();
						if (typeof(Object).IsAssignableFrom(ft.GetElementType()) || ft.GetElementType() == typeof(object))
							for (int i = 0; i < a.Length; i++) a.SetValue(MapValue(a.GetValue(i), map), i);
						f.SetValue(c, a);
					} else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) {
						IList list = (IList)System.Activator.CreateInstance(ft);
						foreach (object item in (IList)v) list.Add(MapValue(item, map));
						f.SetValue(c, list);
					}
				}
			}
		}

		static object MapValue (object item, Dictionary<Object, Object> map) {
			Object mapped;
			if (item is Object && map.TryGetValue((Object)item, out mapped)) return mapped;
			return item;
		}

		// ---- Destroy ----

		public static void Destroy (Object obj) {
			Destroy(obj, 0f);
		}

		public static void Destroy (Object obj, float t) {
			if (IsNull(obj)) return;
			if (obj is Transform) {
				Debug.LogError("Destroying the transform component is not allowed (" + obj.name + ").");
				return;
			}
			World.QueueDestroy(obj, t);
		}

		public static void DestroyImmediate (Object obj) {
			if (IsNull(obj)) return;
			if (obj is Transform) {
				Debug.LogError("Destroying the transform component is not allowed (" + obj.name + ").");
				return;
			}
			World.DestroyNow(obj);
		}

		// ---- Find ----

		public static Object[] FindObjectsOfType (System.Type type) {
			var found = new List<Object>();
			foreach (GameObject go in World.objects) {
				if (!go.Live || !go.activeInHierarchy) continue;
				// When the requested type is Object itself, this stub returns only the GameObjects
				// and skips their components. Unity's FindObjectsOfType(typeof(Object)) also
				// returns the components of active objects.
				if (type.IsAssignableFrom(typeof(GameObject))) { found.Add(go); continue; }
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			System.Array result = System.Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}
}
