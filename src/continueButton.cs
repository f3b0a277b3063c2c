/*
 * Any collision with this object asks the main camera to run fadeOut and starts a countdown; once
 * timer falls below zero, Update loads the survival scene.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class continueButton : MonoBehaviour
{
    private int startTimer;
    public float timer;
    public continueButton()
    {
        timer = 3f;
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        UnityEngine.Camera.main.SendMessage("fadeOut");
        // Later collisions only set the flag again, so the countdown is never restarted.
        startTimer = 1;
    }

    public virtual void Update()
    {
        if (startTimer == 1)
        {
            timer -= UnityEngine.Time.deltaTime;
            if (timer < 0)
                Application.LoadLevel("survival");
        }
    }
}
