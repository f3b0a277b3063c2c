/*
 * Menu option that continues a saved game when hit. Only if saveExists is stored does it fade the
 * camera and, after timer seconds, load the upgrades scene.
 */
using System;

[Serializable]
public class mainMenuLoadGame : UnityEngine.MonoBehaviour {
	private int startTimer;
	public float timer;
	public mainMenuLoadGame () {
		timer = 3.0f;
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision other) {
		if (UnityEngine.PlayerPrefs.HasKey("saveExists")) {
			UnityEngine.Camera.main.SendMessage("fadeOut");
			startTimer = 1;
		}
	}

	public virtual void Update() {
		if (startTimer == 1) {
			timer -= UnityEngine.Time.deltaTime;
			if (timer < 0) {
				UnityEngine.Application.LoadLevel("upgrades");
			}
		}
	}

	public virtual void Main() {
	}
}
