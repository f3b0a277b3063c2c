/*
 * Sells a three-level "playerMaxSpeed" upgrade, storing the level under "playerSpeedLevel" and
 * charging "playerMoney". Start loads the level and lights child lights light1 to light3 up to it,
 * OnGUI shows the price of the next level at rectLocation, and OnCollisionEnter buys that level
 * when it is affordable. The purchase is gated by readyToClick, which Update sets whenever Fire1
 * reads zero and each purchase clears.
 */
using UnityEngine;

[System.Serializable]
public class upgradeSpeed : MonoBehaviour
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
		// A fresh save yields 0 here, so no light changes.
		currentUpgrade = PlayerPrefs.GetInt("playerSpeedLevel");
		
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
			// The descending checks stop a cascade, so at level 0 with enough money for
			// everything, one collision raises the level only to 1.
			if (currentUpgrade == 2)
			{
				if (playerMoney >= thirdCost)
				{
					// Under checked, a float difference too large for int throws instead of
					// producing a wrapped value.
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - thirdCost)));
					PlayerPrefs.SetFloat("playerMaxSpeed", thirdValue);
					transform.Find("light3").light.color = Color.green;
					currentUpgrade = 3;
					PlayerPrefs.SetInt("playerSpeedLevel", 3);
					// completedUpgradeNumber counts only upgrades taken to level 3.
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
					PlayerPrefs.SetFloat("playerMaxSpeed", secondValue);
					transform.Find("light2").light.color = Color.green;
					currentUpgrade = 2;
					PlayerPrefs.SetInt("playerSpeedLevel", 2);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
			if (currentUpgrade == 0)
			{
				if (playerMoney >= firstCost)
				{
					PlayerPrefs.SetInt("playerMoney", checked((int)(playerMoney - firstCost)));
					PlayerPrefs.SetFloat("playerMaxSpeed", firstValue);
					transform.Find("light1").light.color = Color.green;
					currentUpgrade = 1;
					PlayerPrefs.SetInt("playerSpeedLevel", 1);
					readyToClick = 0;
					audio.PlayOneShot(clickNoise);
				}
			}
		}
	}
}
