/*
 * Turns this object every frame so that its forward axis points at target.
 */
using System;

[Serializable]
public class lookAtTarget : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform target;
	public lookAtTarget () {
	}

	public virtual void Update() {
		transform.LookAt(target);
	}

	public virtual void Main() {
	}
}
