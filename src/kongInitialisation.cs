/*
 * Connects the game to the hosting page's portal API through browser JavaScript and keeps the
 * signed-in player's id, name and auth token. Start keeps this object alive across scene loads and
 * asks the page to initialise the API, which calls back OnKongregateAPILoaded. Main registers a
 * login listener that calls back OnKongregateUserSignedIn. Both callbacks receive a pipe-separated
 * string of id, name and token and store its parts in the public fields.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class kongInitialisation : UnityEngine.MonoBehaviour {
	public bool isKongregate;
	public int userId;
	public string username;
	public string gameAuthToken;
	public kongInitialisation () {
		// These defaults stand until a callback arrives, so outside the portal the player stays
		// Guest and isKongregate stays false.
		username = "Guest";
		gameAuthToken = string.Empty;
	}

	public virtual void Start() {
		// The page sends its callbacks to a game object found by the name MyUnityObject, so that
		// object must survive scene changes.
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
		// The typeof guard makes the script do nothing when the support library is absent from the
		// page.
		UnityEngine.Application.ExternalEval(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("if(typeof(kongregateUnitySupport) != \'undefined\'){", " kongregateUnitySupport.initAPI(\'MyUnityObject\', \'OnKongregateAPILoaded\');"), "};"));
	}

	public virtual void OnKongregateAPILoaded(object userInfoString) {
		isKongregate = true;
		// Indexes 0 to 2 are read below, so the string must hold at least three parts; for
		// example, "42|pilot|t0k" gives userId 42, username pilot and token t0k.
		object splitArray = UnityScript.Lang.UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] {
					'|'
				}, typeof(UnityEngine.MonoBehaviour));
		userId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {
								Boo.Lang.Runtime.RuntimeServices.GetSlice(splitArray, string.Empty, new object[] {
										0
									})
							}, typeof(UnityEngine.MonoBehaviour)));
		username = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(splitArray, string.Empty, new object[] {
										1
									}), typeof(string))));
		gameAuthToken = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(splitArray, string.Empty, new object[] {
										2
									}), typeof(string))));
	}

	public virtual void OnKongregateUserSignedIn(object userInfoString) {
		// Does the same parsing as the load callback but leaves isKongregate unchanged.
		object splitArray = UnityScript.Lang.UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] {
					'|'
				}, typeof(UnityEngine.MonoBehaviour));
		userId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[] {
								Boo.Lang.Runtime.RuntimeServices.GetSlice(splitArray, string.Empty, new object[] {
										0
									})
							}, typeof(UnityEngine.MonoBehaviour)));
		username = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(splitArray, string.Empty, new object[] {
										1
									}), typeof(string))));
		gameAuthToken = ((string)(Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.GetSlice(splitArray, string.Empty, new object[] {
										2
									}), typeof(string))));
	}

	public virtual void Main() {
		// Registers a page-side listener for the portal's login event; the listener joins the new
		// id, name and token with pipes and sends them to OnKongregateUserSignedIn.
		UnityEngine.Application.ExternalEval(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("kongregate.services.addEventListener(\'login\', function(){", "�� var services = kongregate.services;"), "�� var params=[services.getUserId(), services.getUsername(), services.getGameAuthToken()].join(\'|\');"), "�� kongregateUnitySupport.getUnityObject().SendMessage(\'MyUnityObject\', \'OnKongregateUserSignedIn\', params);"), "});"));
	}
}
