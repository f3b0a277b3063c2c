/*
 * Stand-in for the Unity engine (not Unity's code): objects, components and transforms. Scripts
 * are MonoBehaviours; the engine calls their messages by name (see Host.cs).
 */
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum SendMessageOptions {
		RequireReceiver,
		DontRequireReceiver
	}

	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object tests false, as in Unity.
		public static implicit operator bool(Object exists) {
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t) {
			Host.DestroyAt(obj, Time.time + t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Host.Instantiate(original, position, rotation);
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Host.objects) {
				if (type.IsInstanceOfType(go)) {
					found.Add(go);
				}
				foreach (Component component in go.components) {
					if (type.IsInstanceOfType(component)) {
						found.Add(component);
					}
				}
			}
			return found.ToArray();
		}

		public static Object FindObjectOfType(Type type) {
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keepOnLoad = true;
		}

		internal Object Copy() {
			// Every field is copied here, private ones too, as a shallow copy, while Unity's
			// Instantiate copies only serialized fields.
			return (Object)MemberwiseClone();
		}
	}

	public sealed class GameObject : Object {
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws when a tag is set that the
		/// project does not define.
		/// </summary>
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool woken;
		internal bool keepOnLoad;

		// A new object is live in the loaded scene; Host.MakePrefab turns it into a template.
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		/// <summary>
		/// No Awake is called here; the host calls it only when a level load or Instantiate wakes
		/// the object, while Unity calls Awake inside AddComponent on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component {
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>()) {
				received |= Host.Call(behaviour, methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public Animation animation => GetComponent<Animation>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName) {
			gameObject.SendMessage(methodName);
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled { get; set; } = true;
		internal bool started;
	}

	public class Transform : Component {
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return parentTransform ? parentTransform.position + parentTransform.rotation * localPosition : localPosition; }
			set { localPosition = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position) : value; }
		}

		public Quaternion rotation {
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		public Vector3 eulerAngles {
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 up => rotation * Vector3.up;

		// Setting the parent keeps the world position and rotation, as Unity does by default.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		/// <summary>
		/// Only a direct child's exact name matches here, while Unity's Transform.Find also takes a
		/// path such as a/b.
		/// </summary>
		public Transform Find(string name) {
			return children.Find(child => child.name == name);
		}

		public void Rotate(Vector3 eulerAngles) {
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		public void LookAt(Transform target) {
			rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
		}
	}
}
