/*
 * Turns this object about its own up axis by rotSpeed degrees per second, 5 by default, scaled by
 * deltaTime.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class rotateObject : MonoBehaviour
{
    public float rotSpeed;
    public rotateObject()
    {
        rotSpeed = 5f;
    }

    public virtual void Update()
    {
        transform.Rotate(Vector3.up * UnityEngine.Time.deltaTime * rotSpeed);
    }
}
