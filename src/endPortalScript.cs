/*
 * Marks the current level complete on the scene's scoreHandler when this object enters a trigger
 * named endPortal.
 */
using System;

[Serializable]
public class endPortalScript : UnityEngine.MonoBehaviour {
	public object scoreVariable;
	private object triggerTime;
	private int triggered;
	public endPortalScript () {
	}

	public virtual void Start() {
		// The handler is looked up once; OnTriggerEnter then sets its property late-bound, by
		// name.
		scoreVariable = UnityEngine.Object.FindObjectOfType(typeof(scoreHandler));
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.name == "endPortal") {
			Boo.Lang.Runtime.RuntimeServices.SetProperty(scoreVariable, "currentLevelComplete", 1);
		}
	}

	public virtual void Main() {
	}
}
