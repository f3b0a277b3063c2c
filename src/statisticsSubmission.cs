/*
 * Reads the six saved statistics and reports each one, plus a GameComplete flag of 1, to the
 * hosting page's stats API through browser JavaScript calls. It then wipes all saved data.
 */
using System;

[Serializable]
public class statisticsSubmission : UnityEngine.MonoBehaviour {
	public object moneyCollected;
	public object longestAlive;
	public object totalAlive;
	public object bulletsFired;
	public object asteroidsFaced;
	public object attempts;
	public statisticsSubmission () {
	}

	/// <summary>
	/// On its first frame reads the keys and reports them, then turns itself off; GetInt yields 0 for
	/// a key that is absent.
	/// </summary>
	public virtual void Update() {
		moneyCollected = UnityEngine.PlayerPrefs.GetInt("statPlayerTotalMoneyCollected");
		longestAlive = UnityEngine.PlayerPrefs.GetInt("statBestTimeAlive");
		totalAlive = UnityEngine.PlayerPrefs.GetInt("statTotalSecondsPlaying");
		bulletsFired = UnityEngine.PlayerPrefs.GetInt("statBulletsFired");
		asteroidsFaced = UnityEngine.PlayerPrefs.GetInt("statAsteroidsFaced");
		attempts = UnityEngine.PlayerPrefs.GetInt("playerAttemptsTaken");
		// ExternalCall calls the named JavaScript function on the hosting web page with the stat
		// name and value as arguments.
		UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] {
					"MoneyCollected",
					moneyCollected
				});
		UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] {
					"LongestTimeAlive",
					longestAlive
				});
		UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] {
					"TotalTimeAlive",
					totalAlive
				});
		UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] {
					"BulletsFired",
					bulletsFired
				});
		UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] {
					"AsteroidsFaced",
					asteroidsFaced
				});
		UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] {
					"Attempts",
					attempts
				});
		// GameComplete is always sent as 1, whatever the saved statistics hold.
		UnityEngine.Application.ExternalCall("kongregate.stats.submit", new object[] {
					"GameComplete",
					1
				});
		// Clears every saved key, including saveExists, so the menu's load option no longer finds
		// a save.
		UnityEngine.PlayerPrefs.DeleteAll();
		enabled = false;
	}

	public virtual void Main() {
	}
}
