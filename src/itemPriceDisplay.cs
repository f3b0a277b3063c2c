/*
 * Draws the static currentPrice as a label at location; because the field is static, every
 * instance shows the same value.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class itemPriceDisplay : MonoBehaviour
{
    public static int currentPrice;
    public Rect location;
    public virtual void OnGUI()
    {
        GUI.Label(location, RuntimeServices.op_Addition(string.Empty, currentPrice));
    }
}
