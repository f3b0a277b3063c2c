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
    /// Restarts the clip every frame, so it never plays past the first frame.
    /// </summary>
    public virtual void Update()
    {
        ((Component)this).audio.Play();
    }
}
