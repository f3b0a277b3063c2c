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

    /// <summary>
    /// Counts down a randomised delay and places one pickup each time it runs out, inside a circle
    /// of placementRadius around the spawner on its horizontal plane.
    /// </summary>
    public virtual void Update()
    {
        // Fires only once the timer has gone below zero, so a timer of exactly zero waits one more
        // frame.
        if (!(((float)currentTimer) >= 0))
        {
            goldRandom = UnityEngine.Random.value;
            slowMoRandom = UnityEngine.Random.value;
            // A slow-motion pickup comes beside the credit when its own roll exceeds slowMoThreshold.
            if (!(((float)slowMoRandom) <= slowMoThreshold))
            {
                Vector2 position = UnityEngine.Random.insideUnitCircle * placementRadius;
                object slowMo = UnityEngine.Object.Instantiate(slowMoObject, new Vector3(((float)((Component)this).transform.position.x) + position.x, ((float)((Component)this).transform.position.y), ((float)((Component)this).transform.position.z) + position.y), ((Component)this).transform.rotation);
            }
            // Gold is chosen only when the roll exceeds goldThreshold; at 0.9 that is about one
            // spawn in ten.
            if (!(((float)goldRandom) <= goldThreshold))
            {
                Vector2 position = UnityEngine.Random.insideUnitCircle * placementRadius;
                object gold = UnityEngine.Object.Instantiate(goldMoneyObject, new Vector3(((float)((Component)this).transform.position.x) + position.x, ((float)((Component)this).transform.position.y), ((float)((Component)this).transform.position.z) + position.y), ((Component)this).transform.rotation);
                // Next delay lies between timer and timer + timerAdded; with the defaults, 2.5 to
                // 3.0 seconds.
                currentTimer = ((float)timer) + (((float)timerAdded) * UnityEngine.Random.value);
            }
            else
            {
                Vector2 position = UnityEngine.Random.insideUnitCircle * placementRadius;
                object money = UnityEngine.Object.Instantiate(moneyObject, new Vector3(((float)((Component)this).transform.position.x) + position.x, ((float)((Component)this).transform.position.y), ((float)((Component)this).transform.position.z) + position.y), ((Component)this).transform.rotation);
                currentTimer = ((float)timer) + (((float)timerAdded) * UnityEngine.Random.value);
            }
        }
        // Runs every frame, including the frame that reset the timer.
        currentTimer -= UnityEngine.Time.deltaTime;
    }

}
