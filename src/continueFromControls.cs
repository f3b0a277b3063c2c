/*
 * Any collision with this object asks the main camera to run fadeOut and starts a countdown; once
 * timer falls below zero, Update loads the upgrades scene.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class continueFromControls : MonoBehaviour
{
    private int startTimer;
    public float timer;
    public continueFromControls()
    {
        timer = 3f;
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        UnityEngine.Camera.main.SendMessage("fadeOut");
        startTimer = 1;
    }

    public virtual void Update()
    {
        if (startTimer == 1)
        {
            // With the default 3, the scene loads on the first frame after more than 3 seconds
            // have passed since the hit.
            timer -= UnityEngine.Time.deltaTime;
            if (timer < 0)
                Application.LoadLevel("upgrades");
        }
    }
}
