using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class playSound : MonoBehaviour
{
    /// <summary>
    /// Plays the clip once, when the object starts.
    /// </summary>
    public virtual void Start()
    {
        audio.Play();
    }
}
