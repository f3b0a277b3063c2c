/*
 * Plays the close animation when the scene starts and removes the loading screen object once that
 * animation stops playing.
 */
using System;

[Serializable]
public class loadingScreenStart : UnityEngine.MonoBehaviour {
	public loadingScreenStart () {
	}

	public virtual void Start() {
		animation.Play("close");
	}

	public virtual void Update() {
		if (!(animation.IsPlaying("close"))) {
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main() {
	}
}
