/*
 * Keeps the player's upgrade stats, money and progress in static fields loaded from PlayerPrefs at
 * Awake, so other scripts can read them through any instance. Setting saveData to 1 makes the next
 * Update write the stats, money and days back and set saveExists. The six level counters are
 * loaded here but this Update does not write them.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class scoreHandler : MonoBehaviour
{
    public int isFirst;
    public static float playerMaxSpeed;
    public static float playerMaxLoading;
    public static float playerMaxTurning;
    public static int playerMaxHealth;
    public static float playerMaxMissileSpeed;
    public static int playerWeaponType;
    public static int playerMoney;
    public static int playerDaysTaken;
    public static int playerSpeedLevel;
    public static int playerLoadingLevel;
    public static int playerTurningLevel;
    public static int playerHealthLevel;
    public static int playerMissileSpeedLevel;
    public static int playerWeaponTypeLevel;
    public static int saveData;
    public int currentLevelNumber;
    public int currentLevelComplete;
    public scoreHandler()
    {
        currentLevelNumber = 1;
    }

    public virtual void Awake()
    {
        playerMaxSpeed = PlayerPrefs.GetFloat("playerMaxSpeed");
        playerMaxLoading = PlayerPrefs.GetFloat("playerMaxLoading");
        playerMaxTurning = PlayerPrefs.GetFloat("playerMaxTurning");
        // Health and weapon type are stored as floats and truncated to int on load, so a stored
        // 2.9 becomes 2.
        playerMaxHealth = checked((int)PlayerPrefs.GetFloat("playerMaxHealth"));
        playerMaxMissileSpeed = PlayerPrefs.GetFloat("playerMaxMissileSpeed");
        playerWeaponType = checked((int)PlayerPrefs.GetFloat("playerWeaponType"));
        playerMoney = PlayerPrefs.GetInt("playerMoney");
        playerDaysTaken = PlayerPrefs.GetInt("playerDaysTaken");
        playerSpeedLevel = PlayerPrefs.GetInt("playerSpeedLevel");
        playerLoadingLevel = PlayerPrefs.GetInt("playerLoadingLevel");
        playerTurningLevel = PlayerPrefs.GetInt("playerTurningLevel");
        playerHealthLevel = PlayerPrefs.GetInt("playerHealthLevel");
        playerMissileSpeedLevel = PlayerPrefs.GetInt("playerMissileSpeedLevel");
        playerWeaponTypeLevel = PlayerPrefs.GetInt("playerWeaponTypeLevel");
        // Because saveData is static, this drops any request left over from before this scene
        // loaded.
        saveData = 0;
    }

    public virtual void Update()
    {
        if (saveData == 1)
        {
            PlayerPrefs.SetFloat("playerMaxSpeed", playerMaxSpeed);
            PlayerPrefs.SetFloat("playerMaxLoading", playerMaxLoading);
            PlayerPrefs.SetFloat("playerMaxTurning", playerMaxTurning);
            // The int fields go back as floats to match the float keys that Awake reads.
            PlayerPrefs.SetFloat("playerMaxHealth", playerMaxHealth);
            PlayerPrefs.SetFloat("playerMaxMissileSpeed", playerMaxMissileSpeed);
            PlayerPrefs.SetFloat("playerWeaponType", playerWeaponType);
            PlayerPrefs.SetInt("playerMoney", playerMoney);
            PlayerPrefs.SetInt("playerDaysTaken", playerDaysTaken);
            PlayerPrefs.SetInt("saveExists", 1);
            // Cleared after writing, so each request saves once rather than on every frame.
            saveData = 0;
        }
    }
}
