/*
 * Shows the saved count of bullets fired on this object's TextMesh, rewriting the text every
 * frame.
 */
using System;

[Serializable]
public class finalStatsBulletsFired : UnityEngine.MonoBehaviour {
	public object stat;
	public finalStatsBulletsFired () {
	}

	public virtual void Awake() {
		// The value is read once in Awake; a missing key reads as 0.
		stat = UnityEngine.PlayerPrefs.GetInt("statBulletsFired");
	}

	public virtual void Update() {
		Boo.Lang.Runtime.RuntimeServices.SetProperty(GetComponent(typeof(UnityEngine.TextMesh)), "text", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", string.Empty, stat));
	}

	public virtual void Main() {
	}
}
