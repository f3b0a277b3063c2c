using System;
using System.Runtime.CompilerServices;

[Serializable]
public class mainMenuNewGame : UnityEngine.MonoBehaviour {
	private int startTimer;
	public float timer;
	public mainMenuNewGame () {
		timer = 3.0f;
	}

	/// <summary>
	/// Menu option that starts a fresh game. A hit fades the camera; after timer seconds the whole
	/// save is wiped, rewritten with starting values, and the controls scene is loaded.
	/// </summary>
	public virtual void OnCollisionEnter(UnityEngine.Collision other) {
		UnityEngine.Camera.main.SendMessage("fadeOut");
		startTimer = 1;
	}

	public virtual void Update() {
		if (startTimer == 1) {
			timer -= UnityEngine.Time.deltaTime;
			if (timer < 0) {
				// Deleting first drops every old key, so any key not set below reads back as its
				// default.
				UnityEngine.PlayerPrefs.DeleteAll();
				// Starting ship values are stored as floats, and levels and statistics as ints;
				// readers must use the matching getter for each key.
				UnityEngine.PlayerPrefs.SetFloat("playerMaxSpeed", 375);
				UnityEngine.PlayerPrefs.SetFloat("playerMaxLoading", 1);
				UnityEngine.PlayerPrefs.SetFloat("playerMaxTurning", 75);
				UnityEngine.PlayerPrefs.SetFloat("playerMaxHealth", 3);
				UnityEngine.PlayerPrefs.SetFloat("playerMaxMissileSpeed", 500);
				UnityEngine.PlayerPrefs.SetFloat("playerWeaponType", 0);
				UnityEngine.PlayerPrefs.SetInt("playerMoney", 1000);
				UnityEngine.PlayerPrefs.SetInt("playerAttemptsTaken", 0);
				// saveExists is the key that the load option checks before continuing a game.
				UnityEngine.PlayerPrefs.SetInt("saveExists", 1);
				UnityEngine.PlayerPrefs.SetInt("playerSpeedLevel", 0);
				UnityEngine.PlayerPrefs.SetInt("playerTurningLevel", 0);
				UnityEngine.PlayerPrefs.SetInt("playerMissileSpeedLevel", 0);
				UnityEngine.PlayerPrefs.SetInt("playerWeaponTypeLevel", 0);
				UnityEngine.PlayerPrefs.SetInt("playerLoadingLevel", 0);
				UnityEngine.PlayerPrefs.SetInt("playerHealthLevel", 0);
				// Play starts at 0 completed upgrades and 1000 credits; the win portal needs 6
				// upgrades and more than 100000 credits.
				UnityEngine.PlayerPrefs.SetInt("completedUpgradeNumber", 0);
				UnityEngine.PlayerPrefs.SetInt("statPlayerRoundMoneyCollected", 0);
				UnityEngine.PlayerPrefs.SetInt("statPlayerTotalMoneyCollected", 0);
				UnityEngine.PlayerPrefs.SetInt("statBestTimeAlive", 0);
				UnityEngine.PlayerPrefs.SetInt("statTotalSecondsPlaying", 0);
				UnityEngine.PlayerPrefs.SetInt("statBulletsFired", 0);
				UnityEngine.PlayerPrefs.SetInt("statAsteroidsFaced", 0);
				UnityEngine.Application.LoadLevel("controls");
			}
		}
	}

	public virtual void Main() {
	}
}
