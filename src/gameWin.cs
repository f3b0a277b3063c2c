/*
 * Once the save shows six completed upgrades and more than 100000 credits, spawns endingPortal a
 * single time at a random spot within 10 units of the origin.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class gameWin : UnityEngine.MonoBehaviour {
	public int upgrade1;
	public int upgrade2;
	public int upgrade3;
	public int upgrade4;
	public int upgrade5;
	public int upgrade6;
	private int startTimer;
	public float timer;
	public UnityEngine.Transform endingPortal;
	private int created;
	public gameWin () {
		timer = 3.0f;
	}

	public virtual void Update() {
		// The flag created limits this to one portal; money must exceed 100000, so exactly 100000
		// is not enough.
		if (UnityEngine.PlayerPrefs.GetInt("completedUpgradeNumber") == 6 && UnityEngine.PlayerPrefs.GetInt("playerMoney") > 100000 && created == 0) {
			// This object moves over the portal, which stands at the random pair as X and Z at
			// height 0.
			UnityEngine.Vector2 winLocation = UnityEngine.Random.insideUnitCircle * 10;
			UnityEngine.Vector3 positionX = transform.position;
			positionX.x = winLocation.x;
			transform.position = positionX;
			UnityEngine.Vector3 positionZ = transform.position;
			positionZ.z = winLocation.y;
			transform.position = positionZ;
			UnityEngine.Object.Instantiate(endingPortal, new UnityEngine.Vector3(winLocation.x, 0, winLocation.y), transform.rotation);
			created = 1;
		}
	}

	public virtual void Main() {
	}
}
