/*
 * The host's typed commands: what a player and the hosting page do to the running game.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Game {
	/// <summary>
	/// Each frames step advances the clock by this times Time.timeScale, so frames 50 is one second
	/// of game time at a time scale of 1.
	/// </summary>
	const float frameTime = 0.02f;

	public static void Start() {
		// Builders must be registered first, because LoadLevel runs the builder stored under the
		// name it is given.
		Scenes.Register();
		Host.LoadLevel("Menu");
	}

	public static void Run(string line) {
		// Runs of spaces split to nothing, so "  frames  5 " gives frames and 5, and a blank line
		// returns at once.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		try {
			Command(words[0], words.Skip(1).ToArray());
		} catch (FormatException) {
			Console.WriteLine("error: not a number in: " + line.Trim());
		} catch (ArgumentException e) {
			Console.WriteLine("error: " + e.Message);
		}
	}

	static void Command(string command, string[] args) {
		switch (command) {
			case "frames":
				Usage(args, 1, "frames N");
				for (int i = int.Parse(args[0], CultureInfo.InvariantCulture); i > 0; i--) {
					Host.Frame(frameTime);
				}
				break;
			case "axis":
				Usage(args, 2, "axis NAME VALUE");
				Host.axes[args[0]] = Number(args[1]);
				break;
			case "mouse":
				Usage(args, 2, "mouse X Y");
				Host.mousePosition = new Vector3(Number(args[0]), Number(args[1]), 0);
				break;
			case "hit":
				Usage(args, 3, "hit A B SPEED");
				Host.Hit(Find(args[0]), Find(args[1]), Number(args[2]));
				break;
			case "enter":
				Usage(args, 2, "enter A B");
				Host.Enter(Find(args[0]), Find(args[1]));
				break;
			case "send":
				Usage(args, 2, "send NAME MESSAGE [TEXT]");
				// Words after the message are joined into one argument, so send A M x y passes "x
				// y"; with no such words, null is passed.
				Find(args[0]).SendMessage(args[1], args.Length > 2 ? string.Join(" ", args.Skip(2)) : null);
				break;
			case "gui":
				Host.OnGUI();
				break;
			case "show":
				if (args.Length == 0) {
					// MakePrefab took templates off the live list, so only scene objects and
					// clones are listed.
					foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject))) {
						Console.WriteLine(go.name + " at " + go.transform.position);
					}
				} else {
					// The words are rejoined so that a name with spaces, such as Main Camera, can
					// be shown; hit, enter and send take one-word names.
					Show(Find(string.Join(" ", args)));
				}
				break;
			case "prefs":
				foreach (string pref in Host.PlayerPrefsLines()) {
					Console.WriteLine(pref);
				}
				break;
			default:
				throw new ArgumentException("unknown command " + command + "; the commands are frames, axis, mouse, hit, enter, send, gui, show, prefs, quit");
		}
	}

	static void Usage(string[] args, int count, string usage) {
		if (args.Length < count) {
			throw new ArgumentException("usage: " + usage);
		}
	}

	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// The first live object of that name.
	public static GameObject Find(string name) {
		foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject))) {
			if (go.name == name) {
				return go;
			}
		}
		throw new ArgumentException("no live object named " + name);
	}

	// The object's position, and each component's public fields.
	static void Show(GameObject go) {
		Console.WriteLine(go.name + " at " + go.transform.position + " tag " + go.tag);
		// Skip(1) drops the Transform, which is always the first component.
		foreach (Component component in go.GetComponents<Component>().Skip(1)) {
			FieldInfo[] fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + " " + Text(f.GetValue(component)))));
		}
	}

	static string Text(object value) {
		// A destroyed Unity object tests false, so a dangling reference prints none rather than
		// its old name.
		if (value == null || value is Object unityObject && !unityObject) {
			return "none";
		}
		return value is Object named ? named.name : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
