/*
 * Holds a cost and a value for each of three tiers of six upgrades, and at Start reads upgrade
 * levels and money from PlayerPrefs into local variables.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class upgradeButton : MonoBehaviour
{
    /// <summary>
    /// Each of the six upgrades has First, Second and Third tiers, and each tier pairs a Cost with
    /// a Value; all are public floats that default to 0.
    /// </summary>
    public float speedFirstCost;
    public float speedFirstValue;
    public float speedSecondCost;
    public float speedSecondValue;
    public float speedThirdCost;
    public float speedThirdValue;
    public float turningFirstCost;
    public float turningFirstValue;
    public float turningSecondCost;
    public float turningSecondValue;
    public float turningThirdCost;
    public float turningThirdValue;
    public float weaponTypeFirstCost;
    public float weaponTypeFirstValue;
    public float weaponTypeSecondCost;
    public float weaponTypeSecondValue;
    public float weaponTypeThirdCost;
    public float weaponTypeThirdValue;
    public float missileSpeedFirstCost;
    public float missileSpeedFirstValue;
    public float missileSpeedSecondCost;
    public float missileSpeedSecondValue;
    public float missileSpeedThirdCost;
    public float missileSpeedThirdValue;
    public float loadingFirstCost;
    public float loadingFirstValue;
    public float loadingSecondCost;
    public float loadingSecondValue;
    public float loadingThirdCost;
    public float loadingThirdValue;
    public float healthFirstCost;
    public float healthFirstValue;
    public float healthSecondCost;
    public float healthSecondValue;
    public float healthThirdCost;
    public float healthThirdValue;
    /// <summary>
    /// Holds a System.Type that the constructor sets to typeof(GameObject); inside this class the
    /// name refers to this field, not the scoreHandler class.
    /// </summary>
    public Type scoreHandler;
    public upgradeButton()
    {
        this.scoreHandler = typeof(GameObject);
    }

    public virtual void Start()
    {
        // These keys, speedLevel and the others, are separate from the playerSpeedLevel keys that
        // scoreHandler and shipGeneralControl read, so values stored under one set do not appear
        // under the other; a missing key reads as 0.
        int playerSpeedLevel = PlayerPrefs.GetInt("speedLevel");
        int playerTurningLevel = PlayerPrefs.GetInt("turningLevel");
        int playerMissileSpeedLevel = PlayerPrefs.GetInt("missileSpeedLevel");
        int playerWeaponTypeLevel = PlayerPrefs.GetInt("weaponTypeLevel");
        int playerLoadingLevel = PlayerPrefs.GetInt("loadingLevel");
        int playerHealthLevel = PlayerPrefs.GetInt("healthLevel");
        int playerMoney = PlayerPrefs.GetInt("playerMoney");
    }
}
