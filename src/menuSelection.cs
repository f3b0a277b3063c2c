/*
 * Fires a missile along this object's forward axis while Fire1 is held, with a cooldown between
 * shots.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class menuSelection : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform missile;
	public float missileSpeed;
	public float timer;
	public float resetTimer;
	private UnityEngine.RaycastHit hit;
	public menuSelection () {
		missileSpeed = 5.0f;
		timer = 2.0f;
		resetTimer = 2.0f;
	}

	public virtual void Update() {
		// A shot needs the timer below 1, not 0; with both defaults at 2, the first shot waits
		// about one second and later shots come about one second apart.
		if (UnityEngine.Input.GetAxis("Fire1") != 0 && timer < 1) {
			object spawn = UnityEngine.Object.Instantiate(missile, transform.position, transform.rotation);
			// The push is relative, so missileSpeed acts along the missile's own forward axis.
			UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(spawn, "rigidbody"), "AddRelativeForce", new object[] {
						UnityEngine.Vector3.forward * missileSpeed
					}, typeof(UnityEngine.MonoBehaviour));
			timer = resetTimer;
		}
		timer -= UnityEngine.Time.deltaTime;
	}

	public virtual void Main() {
	}
}
