/*
 * Menu button triggered by any collision: it starts the camera fade, then loads the Menu scene
 * after timer seconds (3 by default).
 */
using System;

[Serializable]
public class mainMenuButton : UnityEngine.MonoBehaviour {
	private int startTimer;
	public float timer;
	public mainMenuButton () {
		timer = 3.0f;
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision other) {
		UnityEngine.Camera.main.SendMessage("fadeOut");
		startTimer = 1;
	}

	public virtual void Update() {
		if (startTimer == 1) {
			timer -= UnityEngine.Time.deltaTime;
			if (timer < 0) {
				UnityEngine.Application.LoadLevel("Menu");
			}
		}
	}

	public virtual void Main() {
	}
}
