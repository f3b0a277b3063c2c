/*
 * Keeps its object alive across scene loads and writes its running total of seconds, truncated to
 * int, to statNumberOfSecondsPlaying every frame.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class totalTimePlayed : MonoBehaviour
{
    public float timer;
    public virtual void Start()
    {
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }

    public virtual void Update()
    {
        timer += UnityEngine.Time.deltaTime;
        PlayerPrefs.SetInt("statNumberOfSecondsPlaying", checked((int)timer));
    }

}
