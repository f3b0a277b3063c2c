/*
 * Menu target: any collision loads the controls scene and destroys this object at once.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class menuAsteroid : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform levelObject;
	public menuAsteroid () {
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision other) {
		UnityEngine.Application.LoadLevel("controls");
		UnityEngine.Object.Destroy(gameObject, 0);
	}

	public virtual void Main() {
	}
}
