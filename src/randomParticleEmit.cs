/*
 * Emits once from the attached particle emitter, then waits initialTimer plus a random share of
 * randomAdded seconds before emitting again; readyToFire switches between the two states.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class randomParticleEmit : MonoBehaviour
{
    public float initialTimer;
    public float randomAdded;
    private int readyToFire;
    private float currentRandomTime;
    public randomParticleEmit()
    {
        readyToFire = 1;
    }

    public virtual void Update()
    {
        if (readyToFire == 1)
        {
            particleEmitter.Emit();
            currentRandomTime = initialTimer + (UnityEngine.Random.value * randomAdded);
            readyToFire = 0;
        }
        // Runs in the same frame as the emit, so that frame's deltaTime already counts toward the
        // wait.
        if (readyToFire == 0)
        {
            currentRandomTime -= UnityEngine.Time.deltaTime;
            if (currentRandomTime < 0)
                readyToFire = 1;
        }
    }
}
