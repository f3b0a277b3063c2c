/*
 * Pins the object's Z coordinate to fixHeight every frame and leaves X and Y free to move.
 */
using System;

[Serializable]
public class fixZAxis : UnityEngine.MonoBehaviour {
	public float fixHeight;
	public fixZAxis () {
	}

	public virtual void Update() {
		UnityEngine.Vector3 position = transform.position;
		position.z = fixHeight;
		transform.position = position;
	}

	public virtual void Main() {
	}
}
