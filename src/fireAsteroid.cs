/*
 * Fires an asteroid copy with a fixed world-space force every timer seconds. The field fired acts
 * as a two-state switch: 1 while waiting, and 0 to shoot on the next frame.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class fireAsteroid : UnityEngine.MonoBehaviour {
	public float timer;
	public int fired;
	public UnityEngine.Vector3 fireDirection;
	public UnityEngine.Transform asteroid;
	private float currentTimer;
	public fireAsteroid () {
		fired = 1;
	}

	public virtual void Start() {
		currentTimer = timer;
	}

	public virtual void Update() {
		if (fired == 0) {
			// AddForce here takes fireDirection in world space, so the spawner's rotation does not
			// change the shot's direction.
			object spawn = UnityEngine.Object.Instantiate(asteroid, transform.position, transform.rotation);
			UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(spawn, "rigidbody"), "AddForce", new object[] {
						fireDirection
					}, typeof(UnityEngine.MonoBehaviour));
			currentTimer = timer;
			fired = 1;
		}
		if (fired == 1) {
			// The check runs before the decrement, so the shot comes one frame after the countdown
			// goes negative.
			if (currentTimer < 0) {
				fired = 0;
			}
			currentTimer -= UnityEngine.Time.deltaTime;
		}
	}

	public virtual void Main() {
	}
}
