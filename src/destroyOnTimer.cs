/*
 * Asks Unity every frame to destroy this object seconds after it appears; the earliest request
 * fires first.
 */
using System;

[Serializable]
public class destroyOnTimer : UnityEngine.MonoBehaviour {
	public float seconds;
	public destroyOnTimer () {
	}

	public virtual void Update() {
		UnityEngine.Object.Destroy(gameObject, seconds);
	}

	public virtual void Main() {
	}
}
