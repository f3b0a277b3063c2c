/*
 * Ends the game when the object named Player hits it. It starts the camera fade, removes its own
 * collider, and then loads the winScreen scene after timer seconds.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class gameWinPortal : UnityEngine.MonoBehaviour {
	private int startTimer;
	public float timer;
	public gameWinPortal () {
		timer = 3.0f;
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision other) {
		// startTimer keeps a second hit from restarting the sequence; destroying the collider also
		// stops further contacts.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(other.transform.name, "Player") && startTimer == 0) {
			UnityEngine.Camera.main.SendMessage("fadeOut");
			startTimer = 1;
			UnityEngine.Object.Destroy(collider);
		}
	}

	public virtual void Update() {
		if (startTimer == 1) {
			timer -= UnityEngine.Time.deltaTime;
			if (timer < 0) {
				UnityEngine.Application.LoadLevel("winScreen");
			}
		}
	}

	public virtual void Main() {
	}
}
