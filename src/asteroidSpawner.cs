/*
 * Repeatedly launches asteroid copies from this object's position. Each copy gets a random uniform
 * scale and a random push along its own forward axis. Update switches between two phases tracked
 * by timerDone: it counts currentTimer down, then spawns a copy and re-arms the countdown.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class asteroidSpawner : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform asteroid;
	public float timer;
	public float asteroidSize;
	public float asteroidSizeAdded;
	public float asteroidForce;
	public float asteroidForceAdded;
	public float timerAdded;
	public float currentTimer;
	private int timerDone;
	private float asteroidForceRandom;
	private float asteroidSizeRandom;
	public asteroidSpawner () {
		timerAdded = 2.5f;
	}

	public virtual void Start() {
		// The random extra is drawn only once, so every interval has the same length; for example,
		// timer 3 with timerAdded 2.5 gives one fixed interval somewhere between 3 and 5.5
		// seconds.
		timer += UnityEngine.Random.value * timerAdded;
		currentTimer = timer;
	}

	public virtual void Update() {
		if (timerDone == 0) {
			currentTimer -= UnityEngine.Time.deltaTime;
			if (currentTimer < 0) {
				timerDone = 1;
			}
		}
		if (timerDone == 1) {
			asteroidSizeRandom = asteroidSize + UnityEngine.Random.value * asteroidSizeAdded;
			// The force ranges from asteroidForce to asteroidForce plus asteroidForceAdded and is
			// drawn fresh for each copy.
			asteroidForceRandom = asteroidForce + UnityEngine.Random.value * asteroidForceAdded;
			object spawn = UnityEngine.Object.Instantiate(asteroid, transform.position, transform.rotation);
			UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(spawn, "rigidbody"), "AddRelativeForce", new object[] {
						UnityEngine.Vector3.forward * asteroidForceRandom
					}, typeof(UnityEngine.MonoBehaviour));
			// The scale is uniform on all three axes and ranges from asteroidSize to asteroidSize
			// plus asteroidSizeAdded.
			UnityEngine.Vector3 scaleAmount = new UnityEngine.Vector3(asteroidSizeRandom, asteroidSizeRandom, asteroidSizeRandom);
			object spawnTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(spawn, "transform");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(spawnTransform, "localScale", scaleAmount);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
						new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(spawn, "transform", spawnTransform)
					});
			timerDone = 0;
			currentTimer = timer;
		}
	}

	public virtual void Main() {
	}
}
