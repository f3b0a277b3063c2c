/*
 * Destroys an asteroid after a randomised lifetime and spawns dropItem in its place; health plays
 * no part here.
 */
using System;

[Serializable]
public class asteroidScript : UnityEngine.MonoBehaviour {
	public object scoreVariable;
	public float healthAmount;
	public UnityEngine.Transform dropItem;
	public float timer;
	public float timerAdded;
	public asteroidScript () {
		healthAmount = 50.0f;
		timer = 10.0f;
		timerAdded = 10.0f;
	}

	public virtual void Start() {
		// With the defaults of 10 and 10, the lifetime falls between 10 and 20 seconds.
		timer += UnityEngine.Random.value * timerAdded;
	}

	public virtual void Update() {
		timer -= UnityEngine.Time.deltaTime;
		if (timer < 0) {
			UnityEngine.Object.Instantiate(dropItem, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main() {
	}
}
