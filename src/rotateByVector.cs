/*
 * Spins this object by rotationPerSec degrees per second about each axis, with deltaTime keeping
 * the rate independent of frame rate.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class rotateByVector : MonoBehaviour
{
    public Vector3 rotationPerSec;
    public virtual void Update()
    {
        transform.Rotate(rotationPerSec * UnityEngine.Time.deltaTime);
    }
}
