// Stand-in for the Unity engine (animation): plain holders of values; nothing is animated.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class TrackedReference {
		internal TrackedReference () {
		}
	}

	// One clip's playback: only its clock runs.
	public class AnimationState : TrackedReference {
		internal string name;
		internal bool enabled;		// playing
		internal float weight = 1f;
		internal float stateLength = 1f;
		float stateSpeed = 1f;
		float stateTime;
		WrapMode mode = WrapMode.Default;

		internal AnimationState (string name, float length) {
			this.name = name;
			stateLength = length;
		}

		internal AnimationState (AnimationState source) {
			name = source.name;
			enabled = source.enabled;
			weight = source.weight;
			stateLength = source.stateLength;
			stateSpeed = source.stateSpeed;
			stateTime = source.stateTime;
			mode = source.mode;
		}

		public float speed {
			get { return stateSpeed; }
			set { stateSpeed = value; }
		}

		public float time {
			get { return stateTime; }
			set { stateTime = value; }
		}

		public WrapMode wrapMode {
			get { return mode; }
			set { mode = value; }
		}

		public float length { get { return stateLength; } }

		// Moves the clock by dt and applies the wrap mode.
		internal void Advance (float dt) {
			stateTime += dt * stateSpeed;
			switch (mode) {
			case WrapMode.Loop:
			case WrapMode.PingPong:		// treated as Loop
				if (stateLength <= 0) stateTime = 0;
				else if (stateTime >= stateLength || stateTime < 0) {
					stateTime %= stateLength;
					if (stateTime < 0) stateTime += stateLength;
				}
				break;
			case WrapMode.ClampForever:
				if (stateTime > stateLength) stateTime = stateLength;
				if (stateTime < 0) stateTime = 0;
				break;
			default:					// Once, Clamp, Default: stop at the end and rewind
				if (stateTime >= stateLength || stateTime < 0) {
					enabled = false;
					stateTime = 0;
				}
				break;
			}
		}
	}

	// Named states, created blank on first use (missing art: 1 second long).
	public class Animation : Behaviour, IEnumerable {
		internal List<AnimationState> states = new List<AnimationState>();
		internal string clip;		// the default clip's name, set by the host

		internal Animation () {
		}

		public AnimationState this[string name] { get { return State(name); } }

		internal AnimationState Find (string name) {
			foreach (AnimationState s in states)
				if (s.name == name) return s;
			return null;
		}

		internal AnimationState State (string name) {
			AnimationState s = Find(name);
			if (s == null) {
				s = new AnimationState(name, 1f);
				states.Add(s);
			}
			return s;
		}

		// Host-side: a clip of the given length (an existing state takes the length).
		internal AnimationState AddClip (string name, float length) {
			AnimationState s = State(name);
			s.stateLength = length;
			return s;
		}

		public void CrossFade (string animation) {
			PlayOnly(animation);
		}

		public void CrossFade (string animation, float fadeLength) {
			PlayOnly(animation);
		}

		public void CrossFade (string animation, float fadeLength, PlayMode mode) {
			PlayOnly(animation);
		}

		public bool Play (string animation) {
			PlayOnly(animation);
			return true;
		}

		public bool Play () {
			if (string.IsNullOrEmpty(clip)) return false;
			return Play(clip);
		}

		// Stops and rewinds the others; the named one plays on from its time.
		void PlayOnly (string name) {
			AnimationState target = State(name);
			foreach (AnimationState s in states) {
				if (s == target) continue;
				s.enabled = false;
				s.time = 0;
			}
			target.enabled = true;
			target.weight = 1f;
		}

		public void Blend (string animation) {
			Blend(animation, 1f);
		}

		public void Blend (string animation, float targetWeight) {
			AnimationState s = State(animation);
			s.enabled = true;
			s.weight = targetWeight;
		}

		public bool IsPlaying (string name) {
			AnimationState s = Find(name);
			return s != null && s.enabled;
		}

		public bool isPlaying {
			get {
				foreach (AnimationState s in states)
					if (s.enabled) return true;
				return false;
			}
		}

		public void Stop () {
			foreach (AnimationState s in states) {
				s.enabled = false;
				s.time = 0;
			}
		}

		public void Stop (string name) {
			AnimationState s = Find(name);
			if (s == null) return;
			s.enabled = false;
			s.time = 0;
		}

		public IEnumerator GetEnumerator () {
			return states.ToArray().GetEnumerator();
		}

		// Each frame: the playing states of enabled animations on live, active objects.
		internal static void AdvanceAll (float dt) {
			foreach (GameObject go in World.objects) {
				if (!go.Live || !go.activeInHierarchy) continue;
				foreach (Component c in go.components) {
					Animation a = c as Animation;
					if (a == null || a.destroyed || !a.enabled) continue;
					foreach (AnimationState s in a.states)
						if (s.enabled) s.Advance(dt);
				}
			}
		}

		// A copy by Instantiate gets its own states with the same values.
		internal override void OnCloned (Component original, Dictionary<Object, Object> map) {
			var own = new List<AnimationState>();
			foreach (AnimationState s in ((Animation)original).states) own.Add(new AnimationState(s));
			states = own;
		}
	}

	// Holds parameter values only.
	public class Animator : Behaviour {
		Dictionary<string, int> ints = new Dictionary<string, int>();

		internal Animator () {
		}

		public void SetInteger (string name, int value) {
			ints[name] = value;
		}

		internal int GetInteger (string name) {
			int v;
			return ints.TryGetValue(name, out v) ? v : 0;
		}

		internal override void OnCloned (Component original, Dictionary<Object, Object> map) {
			ints = new Dictionary<string, int>(((Animator)original).ints);
		}
	}
}
