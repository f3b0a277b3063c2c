/*
 * Runs a three-step shop item for the value under "playerMaxLoading", with progress saved as
 * "playerLoadingLevel" and paid for from "playerMoney". Start reloads the step and colours child
 * lights light1 to light3 green up to it, OnGUI labels rectLocation with the price of the next
 * step, and a collision buys that step if money covers it. readyToClick is the shared gate: Update
 * sets it while Fire1 is up, and a purchase resets it.
 */
using UnityEngine;

[System.Serializable]
public class upgradeFireRate : MonoBehaviour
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
		// A key that was never saved reads as 0, leaving every light unchanged.
		currentUpgrade = PlayerPrefs.GetInt("playerLoadingLevel");
		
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
		// At step 3 no label is drawn because no price is left.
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
			// The descending order matters, because checking step 0 first would let one collision
			// buy every affordable step in turn.
			if (currentUpgrade == 2)
			{
				if (playerMoney >= thirdCost)
				{
					// The cost is subtracted as a float and truncated toward zero, so money 10 and
					// cost 2.5 store 7.
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - thirdCost)));
					PlayerPrefs.SetFloat("playerMaxLoading", thirdValue);
					transform.Find("light3").light.color = Color.green;
					currentUpgrade = 3;
					PlayerPrefs.SetInt("playerLoadingLevel", 3);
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
					PlayerPrefs.SetFloat("playerMaxLoading", secondValue);
					transform.Find("light2").light.color = Color.green;
					currentUpgrade = 2;
					PlayerPrefs.SetInt("playerLoadingLevel", 2);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
			if (currentUpgrade == 0)
			{
				if (playerMoney >= firstCost)
				{
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - firstCost)));
					PlayerPrefs.SetFloat("playerMaxLoading", firstValue);
					transform.Find("light1").light.color = Color.green;
					currentUpgrade = 1;
					PlayerPrefs.SetInt("playerLoadingLevel", 1);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
		}
	}
}
