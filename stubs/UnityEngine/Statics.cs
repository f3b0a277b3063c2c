/*
 * Stand-in for the Unity engine (not Unity's code): its static services. The hosting web page and
 * its portal API are not rebuilt either: Application.ExternalCall and ExternalEval print what the
 * page is asked, and the page's callbacks come in through the host.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Input {
		public static Vector3 mousePosition => Host.mousePosition;

		/// <summary>
		/// Returns the host's value for the axis at once, or 0 for an unknown name, while Unity's
		/// keyboard axes ease toward a pressed value over several frames.
		/// </summary>
		public static float GetAxis(string axisName) {
			return Host.axes.TryGetValue(axisName, out float value) ? value : 0;
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 600 in this stub, unlike Unity, where the sizes follow the actual screen
		/// or window.
		/// </summary>
		public static int width => 800;
		public static int height => 600;
	}

	public static class GUI {
		public static Color color { get; set; } = new Color(1, 1, 1, 1);

		public static void Label(Rect position, string text) {
			Console.WriteLine("gui label \"" + text + "\" at " + position + " " + color);
		}

		public static void DrawTexture(Rect position, Texture image) {
			Console.WriteLine("gui texture " + (image ? image.name : "none") + " at " + position + " " + color);
		}
	}

	public static class Physics {
		// Nothing but the ground plane y = 0 is there to be hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float distance = -ray.origin.y / ray.direction.y;
			if (!(distance >= 0)) {
				return false;
			}
			hitInfo.point = ray.origin + ray.direction * distance;
			return true;
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) {
			Host.pendingLevel = name;
		}

		public static void ExternalCall(string functionName, params object[] args) {
			Console.WriteLine("page: " + functionName + "(" + string.Join(", ", args) + ")");
		}

		public static void ExternalEval(string script) {
			Console.WriteLine("page eval: " + script);
		}
	}

	// Typed int and float values, kept in a plain text file in the working directory.
	public static class PlayerPrefs {
		internal const string file = "PlayerPrefs.txt";
		static readonly SortedDictionary<string, object> values = Load();

		static SortedDictionary<string, object> Load() {
			SortedDictionary<string, object> loaded = new SortedDictionary<string, object>(StringComparer.Ordinal);
			if (File.Exists(file)) {
				foreach (string line in File.ReadAllLines(file)) {
					string[] parts = line.Split(' ');
					if (parts[1] == "int") {
						loaded[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
					} else {
						loaded[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
					}
				}
			}
			return loaded;
		}

		internal static IEnumerable<string> Lines() {
			return values.Select(pair => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", pair.Key, pair.Value is int ? "int" : "float", pair.Value));
		}

		public static void Save() {
			File.WriteAllLines(file, Lines());
		}

		public static int GetInt(string key) {
			return values.TryGetValue(key, out object value) && value is int stored ? stored : 0;
		}

		public static float GetFloat(string key) {
			return values.TryGetValue(key, out object value) && value is float stored ? stored : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void SetFloat(string key, float value) {
			values[key] = value;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Random {
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// NextDouble never returns 1, so this value lies in [0, 1), whereas Unity's Random.value
		/// can also return 1.
		/// </summary>
		public static float value => (float)source.NextDouble();

		public static Vector2 insideUnitCircle {
			get {
				double radius = Math.Sqrt(source.NextDouble());
				double angle = source.NextDouble() * 2 * Math.PI;
				return new Vector2((float)(radius * Math.Cos(angle)), (float)(radius * Math.Sin(angle)));
			}
		}
	}
}
