/*
 * Removes this object as soon as it touches anything with a collider.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class destroyOnCollide : UnityEngine.MonoBehaviour {
	public destroyOnCollide () {
	}

	public virtual void OnCollisionEnter() {
		UnityEngine.Object.Destroy(gameObject, 0);
	}

	public virtual void Main() {
	}
}
