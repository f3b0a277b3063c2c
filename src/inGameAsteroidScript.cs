/*
 * In-play asteroid that lives 10 to 20 seconds by default. It then leaves dropItem behind, adds
 * one to the saved statAsteroidsFaced count, and destroys itself.
 */
using System;

[Serializable]
public class inGameAsteroidScript : UnityEngine.MonoBehaviour {
	public object scoreVariable;
	public float healthAmount;
	public UnityEngine.Transform dropItem;
	public float timer;
	public float timerAdded;
	public inGameAsteroidScript () {
		healthAmount = 50.0f;
		timer = 10.0f;
		timerAdded = 10.0f;
	}

	public virtual void Start() {
		timer += UnityEngine.Random.value * timerAdded;
	}

	public virtual void Update() {
		timer -= UnityEngine.Time.deltaTime;
		if (timer < 0) {
			UnityEngine.Object.Instantiate(dropItem, transform.position, transform.rotation);
			// The counter is read, incremented and written back in one step; checked arithmetic
			// throws instead of wrapping at int.MaxValue.
			UnityEngine.PlayerPrefs.SetInt("statAsteroidsFaced", checked(UnityEngine.PlayerPrefs.GetInt("statAsteroidsFaced") + 1));
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main() {
	}
}
