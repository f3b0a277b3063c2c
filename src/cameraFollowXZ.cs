/*
 * Keeps the camera directly over followThis by copying its X and Z and holding 20 units above its
 * height.
 */
using System;

[Serializable]
public class cameraFollowXZ : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform followThis;
	public cameraFollowXZ () {
	}

	public virtual void Update() {
		// A Unity object tests false once it is destroyed, so the camera stops moving when the
		// target is gone.
		if (followThis) {
			UnityEngine.Vector3 positionX = transform.position;
			positionX.x = followThis.transform.position.x;
			transform.position = positionX;
			UnityEngine.Vector3 positionZ = transform.position;
			positionZ.z = followThis.transform.position.z;
			transform.position = positionZ;
			UnityEngine.Vector3 positionY = transform.position;
			positionY.y = followThis.transform.position.y + 20;
			transform.position = positionY;
		}
	}

	public virtual void Main() {
	}
}
