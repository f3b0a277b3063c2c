/*
 * Darkens the screen when the camera receives fadeOut: the full-screen fadeTexture is drawn under
 * GUI.color with an alpha that rises from clear to black over fadeTime seconds.
 */
using System;

[Serializable]
public class cameraFade : UnityEngine.MonoBehaviour {
	public UnityEngine.Texture2D fadeTexture;
	public float fadeTime;
	public float alpha;
	private int fading;
	public cameraFade () {
		fadeTime = 3.0f;
	}

	public virtual void fadeOut() {
		fading = 1;
	}

	public virtual void Update() {
		if (fading == 1) {
			alpha = Math.Min(alpha + UnityEngine.Time.deltaTime / fadeTime, 1);
		}
	}

	public virtual void OnGUI() {
		if (fading == 1) {
			UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, alpha);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), fadeTexture);
		}
	}

	public virtual void Main() {
	}
}
