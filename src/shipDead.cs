/*
 * Counts waitAfterDeath down from 2.5 seconds, then adds one to the saved playerAttemptsTaken
 * count and loads the upgrades scene.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class shipDead : MonoBehaviour
{
    public float waitAfterDeath;
    public shipDead()
    {
        waitAfterDeath = 2.5f;
    }

    public virtual void Update()
    {
        waitAfterDeath -= UnityEngine.Time.deltaTime;
        if (waitAfterDeath < 0)
        {
            PlayerPrefs.SetInt("playerAttemptsTaken", checked(PlayerPrefs.GetInt("playerAttemptsTaken") + 1));
            Application.LoadLevel("upgrades");
        }
    }

}
