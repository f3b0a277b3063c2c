/*
 * Periodically drops a credit pickup at a random spot within placementRadius of this object on the
 * XZ plane, keeping its Y. One roll picks gold or normal for each drop, and a separate roll can
 * add a slow-motion pickup beside it. Update counts currentTimer down and, once it is below zero,
 * spawns and sets a fresh random delay.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class moneySpawner : MonoBehaviour
{
    public float timer;
    public float timerAdded;
    public float currentTimer;
    public Transform moneyObject;
    public Transform goldMoneyObject;
    public Transform slowMoObject;
    public float placementRadius;
    public float goldRandom;
    public float goldThreshold;
    public float slowMoRandom;
    public float slowMoThreshold;
    public moneySpawner()
    {
        slowMoThreshold = 0.98f;
        goldThreshold = 0.9f;
        currentTimer = 2.5f;
        timerAdded = 0.5f;
        timer = 2.5f;
    }

    public virtual void Update()
    {
        if (currentTimer < 0)
        {
            goldRandom = UnityEngine.Random.value;
            slowMoRandom = UnityEngine.Random.value;
            // A slow-motion pickup comes beside the credit when its own roll exceeds slowMoThreshold.
            if (slowMoRandom > slowMoThreshold)
            {
                // insideUnitCircle gives a point in the unit disc; its x and y become the X and Z
                // offsets.
                Vector2 position = UnityEngine.Random.insideUnitCircle * placementRadius;
                UnityEngine.Object.Instantiate(slowMoObject, new Vector3(transform.position.x + position.x, transform.position.y, transform.position.z + position.y), transform.rotation);
            }
            // Gold needs a roll above goldThreshold, so about one drop in ten at the default 0.9.
            if (goldRandom > goldThreshold)
            {
                Vector2 position = UnityEngine.Random.insideUnitCircle * placementRadius;
                UnityEngine.Object.Instantiate(goldMoneyObject, new Vector3(transform.position.x + position.x, transform.position.y, transform.position.z + position.y), transform.rotation);
                // The next delay is timer plus up to timerAdded, so 2.5 to 3.0 seconds with the
                // defaults.
                currentTimer = timer + (timerAdded * UnityEngine.Random.value);
            }
            else
            {
                Vector2 position = UnityEngine.Random.insideUnitCircle * placementRadius;
                UnityEngine.Object.Instantiate(moneyObject, new Vector3(transform.position.x + position.x, transform.position.y, transform.position.z + position.y), transform.rotation);
                currentTimer = timer + (timerAdded * UnityEngine.Random.value);
            }
        }
        currentTimer -= UnityEngine.Time.deltaTime;
    }

}
