// Stand-in for the Unity engine (sound): plain holders of values; nothing is played.
using System.Collections.Generic;

namespace UnityEngine {

	// Plays for its clip's length in real time; one-shots are only recorded.
	public class AudioSource : Behaviour {
		static List<AudioSource> playing = new List<AudioSource>();
		AudioClip sourceClip;
		float sourcePitch = 1f;
		float sourceVolume = 1f;
		bool ignoreListener;
		bool isOn;
		float remaining;
		internal List<AudioClip> oneShots = new List<AudioClip>();	// what PlayOneShot was given, for tests

		internal AudioSource () {
		}

		public AudioClip clip {
			get { return sourceClip; }
			set { sourceClip = value; }
		}

		public float pitch {
			get { return sourcePitch; }
			set { sourcePitch = value; }
		}

		public float volume {
			get { return sourceVolume; }
			set { sourceVolume = value; }
		}

		public bool ignoreListenerVolume {
			get { return ignoreListener; }
			set { ignoreListener = value; }
		}

		public bool isPlaying { get { return isOn && sourceClip != null; } }

		public void Play () {
			if (sourceClip == null) { Stop(); return; }
			isOn = true;
			remaining = sourceClip.length;
			if (!playing.Contains(this)) playing.Add(this);
		}

		public void Stop () {
			isOn = false;
			remaining = 0;
			playing.Remove(this);
		}

		public void PlayOneShot (AudioClip clip) {
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			if (clip != null) oneShots.Add(clip);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
		}

		internal static void AdvanceAll (float realDt) {
			for (int i = playing.Count - 1; i >= 0; i--) {
				AudioSource s = playing[i];
				if (IsNull(s) || IsNull(s.owner)) { s.isOn = false; playing.RemoveAt(i); continue; }
				s.remaining -= realDt;
				if (s.remaining <= 0 || !s.isOn) {
					s.isOn = false;
					playing.RemoveAt(i);
				}
			}
		}

		internal static void Reset () {
			foreach (AudioSource s in playing) s.isOn = false;
			playing.Clear();
		}

		// A copy starts silent with no one-shots of its own.
		internal override void ResetForCopy () {
			isOn = false;
			remaining = 0;
			oneShots = new List<AudioClip>();
		}
	}

	public class AudioClip : Object {
		float clipLength;

		// A blank clip of the given length in seconds.
		internal AudioClip (string name, float length = 1f) {
			this.name = name;
			clipLength = length;
		}

		public float length { get { return clipLength; } }
	}

	public class AudioListener : Behaviour {
		static float listenerVolume = 1f;

		internal AudioListener () {
		}

		public static float volume {
			get { return listenerVolume; }
			set { listenerVolume = value; }
		}

		internal static void Reset () {
			listenerVolume = 1f;
		}
	}
}
