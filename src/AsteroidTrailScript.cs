/*
 * Gives an asteroid a lifetime and health. Start lengthens the lifetime by a random amount, Update
 * counts it down each frame, and each collision subtracts the impact speed from health. When time
 * runs out, it spawns dropItem and removes itself. When health falls below zero, it also scatters
 * ten moneyDrop copies around itself.
 */
using System;

[Serializable]
public class AsteroidTrailScript : UnityEngine.MonoBehaviour {
	public object scoreVariable;
	public float healthAmount;
	public UnityEngine.Transform dropItem;
	public UnityEngine.Transform moneyDrop;
	public float timer;
	public float timerAdded;
	public AsteroidTrailScript () {
		healthAmount = 50.0f;
		timer = 10.0f;
		timerAdded = 10.0f;
	}

	public virtual void Start() {
		// Random.value lies between 0 and 1, so with the defaults the lifetime falls between 10
		// and 20 seconds.
		timer += UnityEngine.Random.value * timerAdded;
	}

	public virtual void Update() {
		timer -= UnityEngine.Time.deltaTime;
		if (timer < 0) {
			UnityEngine.Object.Instantiate(dropItem, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		if (healthAmount < 0) {
			UnityEngine.Object.Instantiate(dropItem, transform.position, transform.rotation);
			int i = 0;
			// Each money copy is offset within a unit circle on the X-Z plane and keeps the
			// asteroid's height.
			while (i < 10) {
				UnityEngine.Vector2 spot = UnityEngine.Random.insideUnitCircle * 1;
				UnityEngine.Object.Instantiate(moneyDrop, new UnityEngine.Vector3(transform.position.x + spot.x, transform.position.y, transform.position.z + spot.y), transform.rotation);
				i = i + 1;
			}
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision other) {
		healthAmount -= other.relativeVelocity.magnitude;
	}

	public virtual void Main() {
	}
}
