/*
 * Stand-in for the Unity engine (not Unity's code): the built-in components and assets that the
 * game calls. No physics solver, renderer or sound output: bodies move by their velocity, sounds
 * and particles are printed or counted, and contacts come from the host (Host.Hit, Host.Enter).
 */
using System;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;

		// Unity's default force mode on a body of unit mass.
		public void AddForce(Vector3 force) {
			velocity = velocity + force * Time.deltaTime;
		}

		public void AddRelativeForce(Vector3 force) {
			AddForce(transform.rotation * force);
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Vector3 relativeVelocity { get; internal set; }
	}

	// The camera looks straight down; a screen point maps onto the view of a perspective camera.
	public class Camera : Component {
		public float fieldOfView = 60;

		public static Camera main {
			get {
				foreach (Object found in FindObjectsOfType(typeof(Camera))) {
					if (((Camera)found).gameObject.tag == "MainCamera") {
						return (Camera)found;
					}
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position) {
			float unitsPerPixel = 2 * (float)Math.Tan(fieldOfView * Math.PI / 360) / Screen.height;
			Vector3 direction = new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, -1, (position.y - Screen.height / 2f) * unitsPerPixel);
			return new Ray(transform.position, direction);
		}
	}

	public class Light : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component {
		public string text = string.Empty;
	}

	public class ParticleEmitter : Component {
		public bool enabled = true;
		public bool emit = true;
		public int particleCount;

		public void Emit() {
			particleCount++;
		}

		public void ClearParticles() {
			particleCount = 0;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound: " + (clip ? clip.name : "none") + " from " + name);
		}
	}

	// Plays a clip for the length that the host gives.
	public class Animation : Component {
		public float length;
		internal string playing;
		internal float startTime;

		public void Play(string animation) {
			playing = animation;
			startTime = Time.time;
		}

		public bool IsPlaying(string name) {
			return playing == name && Time.time - startTime < length;
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}
}
