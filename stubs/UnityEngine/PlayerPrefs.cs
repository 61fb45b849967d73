// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): int, float and string values by key, kept in
// a plain text file (one "type<TAB>key<TAB>value" line each) that Save writes and the next run reads.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public sealed class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>
		/// There is no SetString or GetString, even though Load keeps string lines. Unity offers
		/// both.
		/// </summary>
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }

		public static int GetInt (string key, int defaultValue) {
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue) {
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		/// <summary>
		/// Nothing reaches the file unless Save is called. Unity also writes the values when the
		/// application quits.
		/// </summary>
		public static void Save () {
			if (string.IsNullOrEmpty(file)) return;
			string dir = Path.GetDirectoryName(Path.GetFullPath(file));
			Directory.CreateDirectory(dir);
			var lines = new List<string>();
			foreach (var pair in values) {
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				string text = pair.Value is float ? ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture) : pair.Value.ToString();
				lines.Add(type + "\t" + pair.Key + "\t" + text);
			}
			File.WriteAllLines(file, lines);
		}

		internal static void Load (string path) {
			values.Clear();
			file = path;
			if (string.IsNullOrEmpty(path) || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				if (parts[0] == "int") values[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
				else if (parts[0] == "float") values[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
				else values[parts[1]] = parts[2];
			}
		}
	}
}
