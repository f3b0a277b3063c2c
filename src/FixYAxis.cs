/*
 * Pins the object's height to fixHeight every frame and leaves X and Z free to move.
 */
using System;

[Serializable]
public class FixYAxis : UnityEngine.MonoBehaviour {
	public float fixHeight;
	public FixYAxis () {
	}

	public virtual void Update() {
		UnityEngine.Vector3 position = transform.position;
		position.y = fixHeight;
		transform.position = position;
	}

	public virtual void Main() {
	}
}
