/*
 * Stand-in for the Unity engine (not Unity's code): the engine's own loop, driven by the host
 * program. An object that comes alive gets Awake, then Main, on each behaviour; Start comes before
 * its first Update. Each frame runs Update on every live, enabled behaviour, moves the bodies, then
 * carries out the destroys that are due and a pending level load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		// Each scene's builder, by name; a builder makes the scene's objects and prefabs.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		internal static string pendingLevel;

		public static void LoadLevel(string name) {
			pendingLevel = null;
			foreach (GameObject go in objects.ToList()) {
				if (!Root(go).keepOnLoad) {
					DestroyNow(go);
				}
			}
			Application.loadedLevelName = name;
			scenes[name]();
			Wake(objects.Where(go => !go.woken).ToList());
		}

		// A template: it gets no messages and outlives level loads.
		public static void MakePrefab(GameObject prefab) {
			foreach (GameObject go in Tree(prefab)) {
				objects.Remove(go);
			}
		}

		public static void Frame(float frameTime) {
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = Behaviours();
			StartPending(behaviours);
			foreach (MonoBehaviour behaviour in behaviours) {
				Call(behaviour, "Update", null);
			}
			foreach (GameObject go in objects.ToList()) {
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body) {
					go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
				}
			}
			foreach (KeyValuePair<Object, float> due in destroys.Where(d => d.Value <= Time.time).ToList()) {
				destroys.Remove(due.Key);
				DestroyNow(due.Key);
			}
			if (pendingLevel != null) {
				LoadLevel(pendingLevel);
			}
		}

		public static void OnGUI() {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				Call(behaviour, "OnGUI", null);
			}
		}

		// a and b collide at that relative speed; each gets OnCollisionEnter. As in Unity, contacts
		// come after Start.
		public static void Hit(GameObject a, GameObject b, float speed) {
			if (!a.GetComponent<Collider>() || !b.GetComponent<Collider>()) {
				throw new ArgumentException((a.GetComponent<Collider>() ? b : a).name + " has no collider");
			}
			StartPending(Behaviours());
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b, relativeVelocity = new Vector3(0, 0, speed) }, SendMessageOptions.DontRequireReceiver);
			b.SendMessage("OnCollisionEnter", new Collision { gameObject = a, relativeVelocity = new Vector3(0, 0, -speed) }, SendMessageOptions.DontRequireReceiver);
		}

		// a enters b's trigger; a gets OnTriggerEnter.
		public static void Enter(GameObject a, GameObject b) {
			Collider trigger = b.GetComponent<Collider>();
			if (!trigger) {
				throw new ArgumentException(b.name + " has no collider");
			}
			StartPending(Behaviours());
			a.SendMessage("OnTriggerEnter", trigger, SendMessageOptions.DontRequireReceiver);
		}

		// Back to an empty world with no saved values: for tests, which share the engine.
		public static void Reset() {
			foreach (GameObject go in objects.ToList()) {
				DestroyNow(go);
			}
			destroys.Clear();
			axes.Clear();
			mousePosition = new Vector3();
			pendingLevel = null;
			Time.time = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
		}

		public static IEnumerable<string> PlayerPrefsLines() {
			return PlayerPrefs.Lines();
		}

		// Calls the named method where the behaviour has one, passing value where it takes one.
		internal static bool Call(MonoBehaviour behaviour, string method, object value) {
			MethodInfo found = behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
			if (found == null) {
				return false;
			}
			try {
				found.Invoke(behaviour, found.GetParameters().Length == 1 ? new[] { value } : null);
			} catch (TargetInvocationException e) {
				Console.WriteLine("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + behaviour.GetType().Name + "." + method);
			}
			return true;
		}

		internal static void DestroyAt(Object obj, float time) {
			if (!destroys.TryGetValue(obj, out float earlier) || time < earlier) {
				destroys[obj] = time;
			}
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// References into the copied tree point at the copies; others stay as they were.
			foreach (Component component in copies.Values.OfType<Component>()) {
				for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = field.GetValue(component);
						if (value is Object reference && copies.TryGetValue(reference, out Object mapped)) {
							field.SetValue(component, mapped);
						}
					}
				}
			}
			Wake(Tree(copy).ToList());
			return copies[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> copies) {
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component component in source.components.Skip(1)) {
				Component copied = (Component)component.Copy();
				copied.gameObject = copy;
				if (copied is MonoBehaviour behaviour) {
					behaviour.started = false;
				}
				copy.components.Add(copied);
				copies[component] = copied;
			}
			foreach (Transform child in source.transform.children) {
				CopyTree(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		static void Wake(List<GameObject> woken) {
			woken.ForEach(go => go.woken = true);
			foreach (string message in new[] { "Awake", "Main" }) {
				foreach (GameObject go in woken) {
					foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>()) {
						Call(behaviour, message, null);
					}
				}
			}
		}

		static void DestroyNow(Object obj) {
			if (!obj) {
				return;
			}
			if (obj is GameObject go) {
				foreach (GameObject part in Tree(go).ToList()) {
					part.destroyed = true;
					part.components.ForEach(c => c.destroyed = true);
					objects.Remove(part);
				}
				go.transform.parentTransform?.children.Remove(go.transform);
			} else {
				obj.destroyed = true;
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
		}

		static void StartPending(List<MonoBehaviour> behaviours) {
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.SelectMany(go => go.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static IEnumerable<GameObject> Tree(GameObject go) {
			return new[] { go }.Concat(go.transform.children.SelectMany(child => Tree(child.gameObject)));
		}

		static GameObject Root(GameObject go) {
			return go.transform.parentTransform ? Root(go.transform.parentTransform.gameObject) : go;
		}
	}
}
