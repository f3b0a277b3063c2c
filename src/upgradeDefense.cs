/*
 * Sells three tiers of an upgrade saved as "playerHealthLevel", spending "playerMoney" and writing
 * each bought tier's value to "playerMaxHealth". Start restores the saved tier and lights one
 * child light per tier, OnGUI shows the next tier's cost, and OnCollisionEnter makes the purchase.
 * Update re-arms readyToClick whenever Fire1 is released, and each purchase clears it, so one
 * press buys at most one tier.
 */
using UnityEngine;

[System.Serializable]
public class upgradeDefense : MonoBehaviour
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
		// PlayerPrefs returns 0 for a missing key, so a fresh save starts at tier 0.
		currentUpgrade = PlayerPrefs.GetInt("playerHealthLevel");
		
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
			// Tiers are checked from highest to lowest so that a purchase which raises
			// currentUpgrade cannot pass a later check in the same call; at tier 0 with 100 money
			// and costs 10, 20, 30, only the first tier is bought.
			if (currentUpgrade == 2)
			{
				if (playerMoney >= thirdCost)
				{
					// checked makes an out-of-range float result throw instead of wrapping.
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - thirdCost)));
					PlayerPrefs.SetFloat("playerMaxHealth", thirdValue);
					transform.Find("light3").light.color = Color.green;
					currentUpgrade = 3;
					PlayerPrefs.SetInt("playerHealthLevel", 3);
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
					PlayerPrefs.SetFloat("playerMaxHealth", secondValue);
					transform.Find("light2").light.color = Color.green;
					currentUpgrade = 2;
					PlayerPrefs.SetInt("playerHealthLevel", 2);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
			if (currentUpgrade == 0)
			{
				if (playerMoney >= firstCost)
				{
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - firstCost)));
					PlayerPrefs.SetFloat("playerMaxHealth", firstValue);
					transform.Find("light1").light.color = Color.green;
					currentUpgrade = 1;
					PlayerPrefs.SetInt("playerHealthLevel", 1);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
		}
	}
}
