/*
 * When the object named Player touches this pickup while the game runs at normal speed, it sets
 * Time.timeScale to slowAmount for slowMoTime and stops its particles. When that time runs out, it
 * restores timeScale 1 and destroys itself. It also removes itself at Awake and at Start if it
 * lies within 2 units of other.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class slowMotionPickup : MonoBehaviour
{
    public float slowMoTime;
    public float slowAmount;
    public float timer;
    private int inSlowMotion;
    public Transform other;
    public slowMotionPickup()
    {
        slowAmount = 0.5f;
    }

    public virtual void Awake()
    {
        float distance = Vector3.Distance(other.position, transform.position);
        // The same check runs again in Start, so a pickup 1.5 units from other is removed before
        // its first Update.
        if (distance < 2)
            UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Start()
    {
        float distance = Vector3.Distance(other.position, transform.position);
        if (distance < 2)
            UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Update()
    {
        // deltaTime is scaled by timeScale, so slowMoTime lasts longer in real seconds; at 0.5,
        // 3 game seconds take 6 real ones.
        if (inSlowMotion == 1)
        {
            timer -= UnityEngine.Time.deltaTime;
            if (timer < 0)
            {
                Time.timeScale = 1;
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(collision.gameObject, "name"), "Player"))
        {
            // Starts only when timeScale is exactly 1, so a second pickup touched during slow
            // motion does nothing and stays in place.
            if (Time.timeScale == 1)
            {
                inSlowMotion = 1;
                Time.timeScale = slowAmount;
                timer = slowMoTime;
                particleEmitter.emit = false;
            }
        }
    }

}
