/*
 * Shows the saved number of attempts on this object's TextMesh, rewriting the text every frame.
 */
using System;

[Serializable]
public class finalStatsAttempts : UnityEngine.MonoBehaviour {
	public object stat;
	public finalStatsAttempts () {
	}

	public virtual void Start() {
		// The value is read once, before the first Update; a missing key reads as 0.
		stat = UnityEngine.PlayerPrefs.GetInt("playerAttemptsTaken");
	}

	public virtual void Update() {
		Boo.Lang.Runtime.RuntimeServices.SetProperty(GetComponent(typeof(UnityEngine.TextMesh)), "text", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", string.Empty, stat));
	}

	public virtual void Main() {
	}
}
