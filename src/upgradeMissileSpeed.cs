/*
 * Upgrades "playerMaxMissileSpeed" through three paid tiers, keeping the tier in
 * "playerMissileSpeedLevel" and deducting from "playerMoney". Start turns on green child lights
 * for tiers already owned, OnGUI prints the next tier's cost, and OnCollisionEnter performs the
 * purchase. A purchase needs readyToClick, which Update raises while Fire1 is idle and a purchase
 * lowers again.
 */
using UnityEngine;

[System.Serializable]
public class upgradeMissileSpeed : MonoBehaviour
{
	public float firstCost;
	public float firstValue;
	public float secondCost;
	public float secondValue;
	public float thirdCost;
	public float thirdValue;
	
	public int currentUpgrade;
	public int saveData;
	public int readyToClick;
	
	public AudioClip clickNoise;
	
	public Rect rectLocation;
	
	public virtual void Start () 
	{
		currentUpgrade = PlayerPrefs.GetInt("playerMissileSpeedLevel");
		
		if (currentUpgrade >= 1)
		{
			transform.Find("light1").light.color = Color.green;
		}
		if (currentUpgrade >= 2)
		{
			transform.Find("light2").light.color = Color.green;
		}
		if (currentUpgrade >= 3)
		{
			transform.Find("light3").light.color = Color.green;
		}
	}
	
	/// <summary>
	/// Within this class, releasing Fire1 is what re-arms buying after a purchase.
	/// </summary>
	public virtual void Update () 
	{
		if (Input.GetAxis("Fire1") == 0)
		{
			readyToClick = 1;
		}
	}
	
	public virtual void OnGUI ()
	{
		GUI.color = Color.green;
		if (currentUpgrade == 0)
		{
			GUI.Label (rectLocation, "" + firstCost);
		}
		if (currentUpgrade == 1)
		{
			GUI.Label (rectLocation, "" + secondCost);
		}
		if (currentUpgrade == 2)
		{
			GUI.Label (rectLocation, "" + thirdCost);
		}
	}
	
	public virtual void OnCollisionEnter (Collision other)
	{
		var playerMoney = PlayerPrefs.GetInt("playerMoney");
		
		if (readyToClick == 1)
		{
			// Because this test runs before the tier 1 and tier 0 tests, a tier bought below
			// cannot chain upward in the same collision; tier 1 with ample money ends at tier 2,
			// not 3.
			if (currentUpgrade == 2)
			{
				// The int balance is compared with a float cost, so a cost of 15.5 needs 16 money.
				if (playerMoney >= thirdCost)
				{
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - thirdCost)));
					PlayerPrefs.SetFloat("playerMaxMissileSpeed", thirdValue);
					transform.Find("light3").light.color = Color.green;
					currentUpgrade = 3;
					PlayerPrefs.SetInt("playerMissileSpeedLevel", 3);
					// Only reaching tier 3 increments completedUpgradeNumber.
					PlayerPrefs.SetInt("completedUpgradeNumber", PlayerPrefs.GetInt("completedUpgradeNumber") + 1);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
			if (currentUpgrade == 1)
			{
				if (playerMoney >= secondCost)
				{
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - secondCost)));
					PlayerPrefs.SetFloat("playerMaxMissileSpeed", secondValue);
					transform.Find("light2").light.color = Color.green;
					currentUpgrade = 2;
					PlayerPrefs.SetInt("playerMissileSpeedLevel", 2);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
			if (currentUpgrade == 0)
			{
				if (playerMoney >= firstCost)
				{
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - firstCost)));
					PlayerPrefs.SetFloat("playerMaxMissileSpeed", firstValue);
					transform.Find("light1").light.color = Color.green;
					currentUpgrade = 1;
					PlayerPrefs.SetInt("playerMissileSpeedLevel", 1);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
		}
	}
}
