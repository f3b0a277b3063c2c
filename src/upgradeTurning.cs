/*
 * Handles three purchasable tiers of "playerMaxTurning", saving progress in "playerTurningLevel"
 * and paying from "playerMoney". On Start the saved tier is restored and a green light is shown
 * for each tier owned, OnGUI draws the next tier's cost, and OnCollisionEnter completes a purchase
 * if money suffices. readyToClick links Update and the purchase: it becomes 1 when Fire1 is
 * released and 0 after buying, which limits each press to one tier.
 */
using UnityEngine;

[System.Serializable]
public class upgradeTurning : MonoBehaviour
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
		// A saved tier above 3 still lights just the three lights.
		currentUpgrade = PlayerPrefs.GetInt("playerTurningLevel");
		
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
			// The highest tier is tested first so that one collision advances at most one tier.
			if (currentUpgrade == 2)
			{
				if (playerMoney >= thirdCost)
				{
					// Fractional costs are cut toward zero after subtracting, so money 20 minus
					// 12.75 stores 7.
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - thirdCost)));
					PlayerPrefs.SetFloat("playerMaxTurning", thirdValue);
					transform.Find("light3").light.color = Color.green;
					currentUpgrade = 3;
					PlayerPrefs.SetInt("playerTurningLevel", 3);
					// Only the third tier adds to completedUpgradeNumber.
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
					PlayerPrefs.SetFloat("playerMaxTurning", secondValue);
					transform.Find("light2").light.color = Color.green;
					currentUpgrade = 2;
					PlayerPrefs.SetInt("playerTurningLevel", 2);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
			if (currentUpgrade == 0)
			{
				if (playerMoney >= firstCost)
				{
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - firstCost)));
					PlayerPrefs.SetFloat("playerMaxTurning", firstValue);
					transform.Find("light1").light.color = Color.green;
					currentUpgrade = 1;
					PlayerPrefs.SetInt("playerTurningLevel", 1);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
		}
	}
}
