/*
 * Draws the saved playerMoney count as green text in rectLocation, reading it from PlayerPrefs on
 * every GUI pass so changes show at once.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class creditsDisplay : MonoBehaviour
{
    public Rect rectLocation;
    public float money;
    public virtual void OnGUI()
    {
        money = PlayerPrefs.GetInt("playerMoney");
        GUI.color = Color.green;
        GUI.Label(rectLocation, RuntimeServices.op_Addition(string.Empty, money));
    }
}
