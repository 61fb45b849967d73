// Stand-in for the Unity engine (UnityEngine.Physics, RaycastHit, Collision): plain physics, no physics engine.
using System.Collections.Generic;

namespace UnityEngine {

	public struct RaycastHit {
		Collider hitCollider;
		Vector3 hitPoint;
		Vector3 hitNormal;
		float hitDistance;

		public Collider collider { get { return hitCollider; } }
		public Vector3 point { get { return hitPoint; } set { hitPoint = value; } }
		public float distance { get { return hitDistance; } set { hitDistance = value; } }
		public Vector3 normal { get { return hitNormal; } set { hitNormal = value; } }
		public Transform transform { get { return hitCollider == null ? null : hitCollider.transform; } }

		internal RaycastHit (Collider c, Vector3 p, Vector3 n, float d) {
			hitCollider = c;
			hitPoint = p;
			hitNormal = n;
			hitDistance = d;
		}
	}

	// What an OnCollisionEnter receives: the other side.
	public class Collision {
		/// <summary>
		/// This stub carries only the other collider. Unity's Collision also gives contacts,
		/// relativeVelocity, rigidbody and impulse.
		/// </summary>
		internal Collider collider;

		internal Collision (Collider other) {
			collider = other;
		}

		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public sealed class Physics {
		const int DefaultRaycastLayers = ~(1 << 2);	// all but "Ignore Raycast"
		/// <summary>
		/// Gravity is fixed here, straight down at 9.81. In Unity, Physics.gravity can be set, with
		/// (0, -9.81, 0) as its default.
		/// </summary>
		const float Gravity = 9.81f;
		const float Touch = 0.01f;		// boxes this close count as a collision contact
		const float Depth = 1e-5f;		// less overlap than this is only touching
		// Unity's rule: a ray that starts inside a collider does not hit it. Set true to hit it
		// at distance 0 instead.
		const bool HitFromInside = false;

		Physics () {
		}

		// ---- Raycast ----

		public static bool Raycast (Vector3 origin, Vector3 direction, float distance) {
			RaycastHit hit;
			return Cast(origin, direction, distance, DefaultRaycastLayers, out hit);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, float distance, int layerMask) {
			RaycastHit hit;
			return Cast(origin, direction, distance, layerMask, out hit);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			return Cast(origin, direction, distance, DefaultRaycastLayers, out hitInfo);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) {
			return Cast(origin, direction, distance, layerMask, out hitInfo);
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			return Cast(ray.origin, ray.direction, distance, DefaultRaycastLayers, out hitInfo);
		}

		// Nearest hit over all taking-part colliders, triggers too. A collider the ray starts
		// inside is not hit, as in Unity (a script casting from its own position sees past itself).
		static bool Cast (Vector3 origin, Vector3 direction, float distance, int mask, out RaycastHit hitInfo) {
			hitInfo = default(RaycastHit);
			Vector3 dir = direction.normalized;
			if (dir.sqrMagnitude == 0 || !(distance >= 0)) return false;
			float best = distance;
			Collider bestCollider = null;
			Vector3 bestNormal = Vector3.zero;
			foreach (Posed p in Candidates(mask)) {
				float t;
				Vector3 n;
				Vector3 sc;
				float sr;
				if (p.c.WorldSphere(p.pos, p.rot, p.scl, out sc, out sr)) {
					if (!RaySphere(origin, dir, sc, sr, out t, out n)) continue;
				} else {
					if (!RayBox(origin, dir, p.c.WorldBounds(p.pos, p.rot, p.scl), out t, out n)) continue;
				}
				if (t > best || (bestCollider != null && t == best)) continue;
				best = t;
				bestCollider = p.c;
				bestNormal = n;
			}
			if (bestCollider == null) return false;
			hitInfo = new RaycastHit(bestCollider, origin + dir * best, bestNormal, best);
			return true;
		}

		struct Posed {
			internal Collider c;
			internal Vector3 pos, scl;
			internal Quaternion rot;
		}

		static List<Posed> candidates = new List<Posed>();

		// Every taking-part collider on the mask's layers, with its object's world pose.
		static List<Posed> Candidates (int mask) {
			candidates.Clear();
			List<GameObject> objects = World.objects;
			Memo memo = new Memo();
			for (int i = 0; i < objects.Count; i++) {
				GameObject go = objects[i];
				if (!go.Live || ((1 << go.layer) & mask) == 0) continue;
				List<Component> comps = go.components;
				bool posed = false;
				Posed p = new Posed();
				for (int k = 0; k < comps.Count; k++) {
					Collider c = comps[k] as Collider;
					if (c == null || !c.enabled || c.destroyed) continue;
					if (!posed) {
						if (!Place(go, ref memo, out p.pos, out p.rot, out p.scl)) break;
						posed = true;
					}
					p.c = c;
					candidates.Add(p);
				}
			}
			return candidates;
		}

		// Slab test with the normal of the face entered.
		static bool RayBox (Vector3 o, Vector3 d, Bounds b, out float t, out Vector3 normal) {
			t = 0;
			normal = Vector3.zero;
			Vector3 lo = b.min, hi = b.max;
			if (o.x > lo.x && o.x < hi.x && o.y > lo.y && o.y < hi.y && o.z > lo.z && o.z < hi.z) {
				normal = -d;
				return HitFromInside;
			}
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			int axis = -1;
			float sign = 0;
			for (int i = 0; i < 3; i++) {
				float oi = i == 0 ? o.x : (i == 1 ? o.y : o.z);
				float di = i == 0 ? d.x : (i == 1 ? d.y : d.z);
				float li = i == 0 ? lo.x : (i == 1 ? lo.y : lo.z);
				float hiI = i == 0 ? hi.x : (i == 1 ? hi.y : hi.z);
				if (di == 0) {
					if (oi < li || oi > hiI) return false;
					continue;
				}
				float t1 = (li - oi) / di, t2 = (hiI - oi) / di;
				float s = -1f;		// entering through the low face: normal points down the axis
				if (t1 > t2) {
					float tmp = t1; t1 = t2; t2 = tmp;
					s = 1f;
				}
				if (t1 > tmin) { tmin = t1; axis = i; sign = s; }
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			if (axis < 0 || tmin < 0) return false;
			t = tmin;
			CharacterController.Set(ref normal, axis, sign);
			return true;
		}

		static bool RaySphere (Vector3 o, Vector3 d, Vector3 c, float r, out float t, out Vector3 normal) {
			t = 0;
			normal = Vector3.zero;
			Vector3 oc = o - c;
			float cc = oc.sqrMagnitude - r * r;
			if (cc < 0) {
				normal = -d;
				return HitFromInside;
			}
			float b = Vector3.Dot(oc, d);
			float disc = b * b - cc;
			if (disc < 0) return false;
			t = -b - Mathf.Sqrt(disc);
			if (t < 0) return false;
			normal = r > 0 ? (o + d * t - c) / r : -d;
			return true;
		}

		// ---- OverlapSphere ----

		public static Collider[] OverlapSphere (Vector3 position, float radius) {
			return Overlap(position, radius, -1);
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius, int layerMask) {
			return Overlap(position, radius, layerMask);
		}

		/// <summary>
		/// This stub tests boxes by their axis-aligned world bounds. Unity measures against the
		/// collider's true shape, so a rotated box can count as overlapping here where Unity would
		/// not.
		/// </summary>
		static Collider[] Overlap (Vector3 at, float radius, int mask) {
			var found = new List<Collider>();
			foreach (Posed p in Candidates(mask)) {
				Vector3 sc;
				float sr;
				bool hit;
				if (p.c.WorldSphere(p.pos, p.rot, p.scl, out sc, out sr)) hit = (sc - at).sqrMagnitude <= (radius + sr) * (radius + sr);
				else hit = p.c.WorldBounds(p.pos, p.rot, p.scl).SqrDistance(at) <= radius * radius;
				if (hit) found.Add(p.c);
			}
			return found.ToArray();
		}

		// ---- shared helpers ----

		// World position, rotation and scale in one walk up the parents (as Transform computes them).
		internal static void Pose (Transform t, out Vector3 pos, out Quaternion rot, out Vector3 scl) {
			Transform p = t.parentTransform;
			if (p == null) {
				pos = t.localPos;
				rot = t.localRot;
				scl = t.localScl;
				return;
			}
			Vector3 ppos, pscl;
			Quaternion prot;
			Pose(p, out ppos, out prot, out pscl);
			pos = ppos + Quaternion.Rotate(prot, Vector3.Scale(pscl, t.localPos));
			rot = prot * t.localRot;
			scl = Vector3.Scale(pscl, t.localScl);
		}

		// The last parent's pose and activity during one scan: siblings come one after another.
		struct Memo {
			internal Transform parent;
			internal bool active;
			internal Vector3 pos, scl;
			internal Quaternion rot;
		}

		// The object's world pose; false when it is not active in the hierarchy.
		static bool Place (GameObject go, ref Memo memo, out Vector3 pos, out Quaternion rot, out Vector3 scl) {
			Transform t = go.transform;
			Transform p = t.parentTransform;
			if (go.activeFlag && p == null) {
				pos = t.localPos;
				rot = t.localRot;
				scl = t.localScl;
				return true;
			}
			pos = scl = Vector3.zero;
			rot = Quaternion.identity;
			if (!go.activeFlag) return false;
			if (!ReferenceEquals(p, memo.parent)) {
				memo.parent = p;
				memo.active = p.gameObject.activeInHierarchy;
				if (memo.active) Pose(p, out memo.pos, out memo.rot, out memo.scl);
			}
			if (!memo.active) return false;
			pos = memo.pos + Quaternion.Rotate(memo.rot, Vector3.Scale(memo.scl, t.localPos));
			rot = memo.rot * t.localRot;
			scl = Vector3.Scale(memo.scl, t.localScl);
			return true;
		}

		static Bounds WorldBoundsOf (Collider c) {
			Vector3 pos, scl;
			Quaternion rot;
			Pose(c.transform, out pos, out rot, out scl);
			return c.WorldBounds(pos, rot, scl);
		}

		static List<Bounds> blockers = new List<Bounds>();

		// What stops a CharacterController inside the swept box: non-trigger, taking-part colliders
		// not under the controller and not moved by a rigidbody. The list is reused.
		internal static List<Bounds> Blockers (CharacterController cc, Bounds swept) {
			blockers.Clear();
			Transform self = cc.transform;
			foreach (Posed p in Candidates(-1)) {
				if (p.c.isTrigger) continue;
				Bounds b = p.c.WorldBounds(p.pos, p.rot, p.scl);
				if (!b.Intersects(swept)) continue;
				if (p.c.transform.IsChildOf(self) || p.c.attachedRigidbody != null) continue;
				blockers.Add(b);
			}
			return blockers;
		}

		static void SetBox (int i, Bounds b) {
			los[i] = b.min;
			his[i] = b.max;
		}

		static bool Overlaps (Vector3 alo, Vector3 ahi, Vector3 blo, Vector3 bhi) {
			return alo.x <= bhi.x && ahi.x >= blo.x && alo.y <= bhi.y && ahi.y >= blo.y && alo.z <= bhi.z && ahi.z >= blo.z;
		}

		// The shortest push taking box a out of box b; zero when they only touch.
		static Vector3 PushOut (Vector3 alo, Vector3 ahi, Vector3 blo, Vector3 bhi) {
			float best = float.PositiveInfinity;
			Vector3 push = Vector3.zero;
			for (int i = 0; i < 3; i++) {
				float up = CharacterController.Get(bhi, i) - CharacterController.Get(alo, i);
				float down = CharacterController.Get(ahi, i) - CharacterController.Get(blo, i);
				if (up <= Depth || down <= Depth) return Vector3.zero;
				if (up < best) { best = up; push = Vector3.zero; CharacterController.Set(ref push, i, up); }
				if (down < best) { best = down; push = Vector3.zero; CharacterController.Set(ref push, i, -down); }
			}
			return push;
		}

		// ---- Simulate ----

		struct Entry {
			internal Collider col;
			internal Rigidbody rb;		// attached rigidbody
			internal bool dynamic;		// moved by a rigidbody, or a controller
			internal bool trigger;
			internal int dynIndex;
			internal Object key;		// same key: same body, no contact
			internal bool keyDone;
		}

		struct Contact {
			internal Collider a, b;
			internal bool trigger;
		}

		struct Message {
			internal string name;
			internal Collider a, b;
		}

		static Entry[] entries = new Entry[256];
		static Vector3[] los = new Vector3[256], his = new Vector3[256];	// world boxes, by entry
		static int entryCount;
		static int[] solids = new int[256];		// static, not triggers: they stop rigidbodies
		static int solidCount;
		static List<int> dyn = new List<int>();
		static List<Rigidbody> bodies = new List<Rigidbody>();
		static Dictionary<long, Contact> contacts = new Dictionary<long, Contact>();
		static Dictionary<long, Contact> nextContacts = new Dictionary<long, Contact>();
		static List<Message> messages = new List<Message>();

		internal static void Reset () {
			contacts.Clear();
			nextContacts.Clear();
			messages.Clear();
			bodies.Clear();
			dyn.Clear();
			System.Array.Clear(entries, 0, entryCount);
			entryCount = 0;
			solidCount = 0;
		}

		internal static void Simulate (float dt) {
			Gather();
			MoveBodies(dt);
			for (int i = 0; i < dyn.Count; i++) SetBox(dyn[i], WorldBoundsOf(entries[dyn[i]].col));
			FindContacts();
			System.Array.Clear(entries, 0, entryCount);	// hold no references between frames
			entryCount = 0;
			bodies.Clear();
			Dispatch();
		}

		// Every taking-part collider with its box, and every taking-part rigidbody. An object made
		// during this frame joins the next step, after its Start, as in Unity.
		static void Gather () {
			entryCount = 0;
			solidCount = 0;
			dyn.Clear();
			bodies.Clear();
			List<GameObject> objects = World.objects;
			Memo memo = new Memo();
			for (int i = 0; i < objects.Count; i++) {
				GameObject go = objects[i];
				if (!go.Live || go.bornFrame == World.frame) continue;
				List<Component> comps = go.components;
				int active = 0;		// 0 unknown, 1 yes, -1 no
				Vector3 pos = Vector3.zero, scl = Vector3.zero;
				Quaternion rot = Quaternion.identity;
				int hasController = 0;		// 0 unknown, 1 yes, -1 no
				for (int k = 0; k < comps.Count; k++) {
					Component comp = comps[k];
					if (comp.destroyed) continue;
					Collider c = comp as Collider;
					Rigidbody rb = comp as Rigidbody;
					if ((c == null || !c.enabled) && rb == null) continue;
					if (active == 0) active = Place(go, ref memo, out pos, out rot, out scl) ? 1 : -1;
					if (active < 0) break;
					if (rb != null) { bodies.Add(rb); continue; }
					if (hasController == 0) hasController = go.GetComponent<CharacterController>() != null ? 1 : -1;
					if (entryCount == entries.Length) {
						System.Array.Resize(ref entries, entryCount * 2);
						System.Array.Resize(ref los, entryCount * 2);
						System.Array.Resize(ref his, entryCount * 2);
						System.Array.Resize(ref solids, entryCount * 2);
					}
					Entry e = new Entry();
					e.col = c;
					e.rb = c.attachedRigidbody;
					e.trigger = c.isTrigger;
					e.dynamic = e.rb != null || c is CharacterController;
					e.dynIndex = -1;
					if (e.dynamic) {
						e.dynIndex = dyn.Count;
						dyn.Add(entryCount);
					} else if (!e.trigger && hasController < 0) solids[solidCount++] = entryCount;
					entries[entryCount] = e;
					SetBox(entryCount++, c.WorldBounds(pos, rot, scl));
				}
			}
		}

		// Gravity, motion and spin; then out of static colliders.
		static void MoveBodies (float dt) {
			// Bodies are only pushed out of static solids: two rigidbodies never push each other,
			// and bounciness and friction are not applied. Unity resolves all of these.
			for (int i = 0; i < bodies.Count; i++) {
				Rigidbody rb = bodies[i];
				// Any Joint holds the body fully still in this stub. A Unity HingeJoint lets it
				// swing and can drive it with its motor.
				if (rb.isKinematic || rb.destroyed || rb.GetComponent<Joint>() != null) continue;
				Transform t = rb.transform;
				Vector3 v = rb.velocity;
				if (rb.useGravity) v.y -= Gravity * dt;
				t.position = t.position + v * dt;
				rb.CapSpin();
				Vector3 w = rb.angularVelocity;
				float spin = w.magnitude;
				if (spin > 0) t.rotation = Quaternion.AngleAxis(spin * dt * Mathf.Rad2Deg, w) * t.rotation;
				for (int d = 0; d < dyn.Count; d++) {
					int own = dyn[d];
					if (!ReferenceEquals(entries[own].rb, rb)) continue;
					SetBox(own, WorldBoundsOf(entries[own].col));
				}
				for (int d = 0; d < dyn.Count; d++) {
					int own = dyn[d];
					if (!ReferenceEquals(entries[own].rb, rb) || entries[own].trigger) continue;
					for (int k = 0; k < solidCount; k++) {
						int s = solids[k];
						Vector3 alo = los[own], ahi = his[own], blo = los[s], bhi = his[s];
						if (alo.x >= bhi.x || ahi.x <= blo.x || alo.y >= bhi.y || ahi.y <= blo.y || alo.z >= bhi.z || ahi.z <= blo.z) continue;
						Vector3 push = PushOut(alo, ahi, blo, bhi);
						if (push.x == 0 && push.y == 0 && push.z == 0) continue;
						if (t.IsChildOf(entries[s].col.transform)) continue;	// its own parent's collider
						t.position = t.position + push;
						for (int o = 0; o < dyn.Count; o++) {
							if (!ReferenceEquals(entries[dyn[o]].rb, rb)) continue;
							los[dyn[o]] = los[dyn[o]] + push;
							his[dyn[o]] = his[dyn[o]] + push;
						}
						if (push.x > 0 && v.x < 0 || push.x < 0 && v.x > 0) v.x = 0;
						if (push.y > 0 && v.y < 0 || push.y < 0 && v.y > 0) v.y = 0;
						if (push.z > 0 && v.z < 0 || push.z < 0 && v.z > 0) v.z = 0;
					}
				}
				rb.velocity = v;
			}
		}

		// Pairs of a dynamic collider with any other whose boxes meet; enter, stay and exit
		// messages from the difference with last frame's pairs.
		static void FindContacts () {
			nextContacts.Clear();
			for (int di = 0; di < dyn.Count; di++) {
				int a = dyn[di];
				Vector3 alo = los[a] - new Vector3(Touch, Touch, Touch), ahi = his[a] + new Vector3(Touch, Touch, Touch);
				for (int j = 0; j < entryCount; j++) {
					Vector3 blo = los[j], bhi = his[j];
					if (alo.x > bhi.x || ahi.x < blo.x || alo.y > bhi.y || ahi.y < blo.y || alo.z > bhi.z || ahi.z < blo.z) continue;
					if (j == a) continue;
					if (entries[j].dynamic && entries[j].dynIndex < di) continue;	// seen from the other side
					bool trigger = entries[a].trigger || entries[j].trigger;
					if (!trigger && entries[a].rb == null && entries[j].rb == null) continue;
					if (trigger && !Overlaps(los[a], his[a], blo, bhi)) continue;	// triggers: no slack
					Object ka = Key(a), kb = Key(j);
					if (ka != null && ReferenceEquals(ka, kb)) continue;
					Collider x = entries[a].col, y = entries[j].col;
					if (x.id > y.id) { Collider tmp = x; x = y; y = tmp; }
					Contact c = new Contact();
					c.a = x;
					c.b = y;
					c.trigger = trigger;
					nextContacts[PairKey(x, y)] = c;
				}
			}
			messages.Clear();
			foreach (KeyValuePair<long, Contact> pair in nextContacts) {
				Contact was;
				Contact now = pair.Value;
				if (contacts.TryGetValue(pair.Key, out was)) {
					if (was.trigger == now.trigger) {
						if (now.trigger) Add("OnTriggerStay", now);
						continue;
					}
					if (was.trigger) Add("OnTriggerExit", was);
				}
				// Non-trigger pairs only ever produce OnCollisionEnter in this stub. Unity also
				// sends OnCollisionStay while the pair lasts and OnCollisionExit when it ends.
				Add(now.trigger ? "OnTriggerEnter" : "OnCollisionEnter", now);
			}
			foreach (KeyValuePair<long, Contact> pair in contacts)
				if (pair.Value.trigger && !nextContacts.ContainsKey(pair.Key)) Add("OnTriggerExit", pair.Value);
			Dictionary<long, Contact> swap = contacts;
			contacts = nextContacts;
			nextContacts = swap;
			nextContacts.Clear();
		}

		static long PairKey (Collider x, Collider y) {
			return ((long)x.id << 32) | (uint)y.id;
		}

		// The body a collider moves with: its rigidbody, else a controller on it or above it.
		static Object Key (int i) {
			if (!entries[i].keyDone) {
				entries[i].keyDone = true;
				if (entries[i].rb != null) entries[i].key = entries[i].rb;
				else {
					for (Transform t = entries[i].col.transform; t != null && entries[i].key == null; t = t.parentTransform)
						entries[i].key = t.gameObject.GetComponent<CharacterController>();
				}
			}
			return entries[i].key;
		}

		static void Add (string name, Contact c) {
			Message m = new Message();
			m.name = name;
			m.a = c.a;
			m.b = c.b;
			messages.Add(m);
		}

		// Scripts may destroy and create objects in these: the list was made beforehand.
		static void Dispatch () {
			Message[] list = messages.ToArray();
			messages.Clear();
			for (int i = 0; i < list.Length; i++) {
				bool collision = list[i].name == "OnCollisionEnter";
				SendSide(list[i].a, list[i].b, list[i].name, collision);
				SendSide(list[i].b, list[i].a, list[i].name, collision);
			}
		}

		// To the collider's object and, if different, its rigidbody's object.
		static void SendSide (Collider self, Collider other, string name, bool collision) {
			object arg = collision ? (object)new Collision(other) : other;
			GameObject go = self.owner;
			if (go == null || go.destroyed) return;
			Messages.SendToObject(go, name, arg);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.owner != go) Messages.SendToObject(rb.owner, name, arg);
		}
	}
}
