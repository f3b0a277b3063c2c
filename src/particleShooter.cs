/*
 * Spawns one copy of particle at this object's position and rotation on every frame the Vertical
 * axis is non-zero, whether positive or negative.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class particleShooter : MonoBehaviour
{
    public Transform particle;
    public virtual void Update()
    {
        if (Input.GetAxis("Vertical") != 0)
            UnityEngine.Object.Instantiate(particle, transform.position, transform.rotation);
    }
}
