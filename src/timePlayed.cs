/*
 * Counts seconds since this object began updating, records the longest as statBestTimeAlive, and
 * on OnPlayerDie adds this run's seconds to statTotalSecondsPlaying.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class timePlayed : MonoBehaviour
{
    public float timer;
    public virtual void Update()
    {
        timer += UnityEngine.Time.deltaTime;
        // The stored int is compared with the float timer and saved truncated, so 12.7 seconds
        // saves 12.
        if (PlayerPrefs.GetInt("statBestTimeAlive") < timer)
            PlayerPrefs.SetInt("statBestTimeAlive", checked((int)timer));
    }

    public virtual void OnPlayerDie()
    {
        PlayerPrefs.SetInt("statTotalSecondsPlaying", checked((int)(PlayerPrefs.GetInt("statTotalSecondsPlaying") + timer)));
    }
}
