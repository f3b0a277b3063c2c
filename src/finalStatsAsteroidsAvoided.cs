/*
 * Shows the saved count of asteroids faced on this object's TextMesh, rewriting the text every
 * frame.
 */
using System;

[Serializable]
public class finalStatsAsteroidsAvoided : UnityEngine.MonoBehaviour {
	public object stat;
	public finalStatsAsteroidsAvoided () {
	}

	public virtual void Awake() {
		// The value is read once; GetInt returns 0 when the key is missing.
		stat = UnityEngine.PlayerPrefs.GetInt("statAsteroidsFaced");
	}

	public virtual void Update() {
		Boo.Lang.Runtime.RuntimeServices.SetProperty(GetComponent(typeof(UnityEngine.TextMesh)), "text", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", string.Empty, stat));
	}

	public virtual void Main() {
	}
}
