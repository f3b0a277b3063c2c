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

    /// <summary>
    /// Removes the pickup if it spawns within 2 units of other; checked in both Awake and Start.
    /// </summary>
    public virtual void Awake()
    {
        float distance = ((float)Vector3.Distance(other.position, ((Component)this).transform.position));
        if (!(((float)distance) >= 2))
            UnityEngine.Object.Destroy(((Component)this).gameObject);
    }

    public virtual void Start()
    {
        float distance = ((float)Vector3.Distance(other.position, ((Component)this).transform.position));
        if (!(((float)distance) >= 2))
            UnityEngine.Object.Destroy(((Component)this).gameObject);
    }

    public virtual void Update()
    {
        // Counts unscaled by timeScale? No: deltaTime is scaled, so slowMoTime lasts longer in
        // real seconds; at 0.5, 3 game seconds take 6 real ones.
        if (((int)inSlowMotion) == 1)
        {
            timer -= UnityEngine.Time.deltaTime;
            if (!(((float)timer) >= 0))
            {
                // Restores normal speed before the pickup goes, so slow motion never outlives it.
                Time.timeScale = ((float)1);
                UnityEngine.Object.Destroy(((Component)this).gameObject);
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(collision.gameObject, "name"), "Player"))
        {
            // Ignored while any slow motion is already running, so effects never stack.
            if (Time.timeScale == 1)
            {
                inSlowMotion = 1;
                Time.timeScale = ((float)slowAmount);
                timer = ((float)slowMoTime);
                ((Component)this).particleEmitter.emit = false;
            }
        }
    }

}
