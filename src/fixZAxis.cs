/*
 * Sets the object's Y coordinate, not Z, to fixHeight every frame and leaves X and Z unchanged.
 */
using System;

[Serializable]
public class fixZAxis : UnityEngine.MonoBehaviour {
	public float fixHeight;
	public fixZAxis () {
	}

	public virtual void Update() {
		UnityEngine.Vector3 position = transform.position;
		position.y = fixHeight;
		transform.position = position;
	}

	public virtual void Main() {
	}
}
