using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using Base = System.Object;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class shoot : MonoBehaviour
{
    public Transform projectile;
    public int shootOnZero;
    public int shootOnOne;
    public int shootOnTwo;
    public int shootOnThree;
    public object scoreVariable;
    private float initialSpeed;
    private float loadSpeed;
    private int loaded;
    private float loadTimeLeft;
    private int weaponType;
    public int playSound;
    public AudioClip shootNoise;
    public shoot()
    {
        loaded = 1;
        loadSpeed = 1f;
    }

    /// <summary>
    /// Projectile force, reload time and weapon type are read once per life from the scoreHandler
    /// statics.
    /// </summary>
    public virtual void Start()
    {
        scoreVariable = UnityEngine.Object.FindObjectOfType(typeof(scoreHandler));
        initialSpeed = RuntimeServices.UnboxSingle(((Base)UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxMissileSpeed")));
        loadSpeed = RuntimeServices.UnboxSingle(((Base)UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxLoading")));
        weaponType = RuntimeServices.UnboxInt32(((Base)UnityRuntimeServices.GetProperty(scoreVariable, "playerWeaponType")));
    }

    /// <summary>
    /// Fires only while loaded, then locks for loadSpeed seconds.
    /// </summary>
    public virtual void Update()
    {
        if (((float)Input.GetAxis("Fire1")) != 0)
            if (((int)loaded) == 1)
            {
                // Sound plays on every shot attempt even if no branch below matches the weapon
                // type.
                if (((int)this.playSound) == 1) ((Component)this).audio.PlayOneShot(shootNoise);
                // Each instance fires only for the weapon types whose flag is 1, so several
                // shooters on the ship can form spread patterns per type.
                if (((int)weaponType) == 0 && ((int)shootOnZero) == 1)
                {
                    object temp = UnityEngine.Object.Instantiate(projectile, ((Component)this).transform.position, ((Component)this).transform.rotation);
                    UnityRuntimeServices.Invoke(((Base)UnityRuntimeServices.GetProperty(temp, "rigidbody")), "AddRelativeForce", new object[]{Vector3.forward * ((float)initialSpeed)}, typeof(MonoBehaviour));
                    // Counted in preferences per projectile spawned.
                    PlayerPrefs.SetInt("statBulletsFired", checked(((int)PlayerPrefs.GetInt("statBulletsFired")) + 1));
                }
                if (((int)weaponType) == 1 && ((int)shootOnOne) == 1)
                {
                    object temp = UnityEngine.Object.Instantiate(projectile, ((Component)this).transform.position, ((Component)this).transform.rotation);
                    UnityRuntimeServices.Invoke(((Base)UnityRuntimeServices.GetProperty(temp, "rigidbody")), "AddRelativeForce", new object[]{Vector3.forward * ((float)initialSpeed)}, typeof(MonoBehaviour));
                    PlayerPrefs.SetInt("statBulletsFired", checked(((int)PlayerPrefs.GetInt("statBulletsFired")) + 1));
                }
                if (((int)weaponType) == 2 && ((int)shootOnTwo) == 1)
                {
                    object temp = UnityEngine.Object.Instantiate(projectile, ((Component)this).transform.position, ((Component)this).transform.rotation);
                    UnityRuntimeServices.Invoke(((Base)UnityRuntimeServices.GetProperty(temp, "rigidbody")), "AddRelativeForce", new object[]{Vector3.forward * ((float)initialSpeed)}, typeof(MonoBehaviour));
                    PlayerPrefs.SetInt("statBulletsFired", checked(((int)PlayerPrefs.GetInt("statBulletsFired")) + 1));
                }
                if (((int)weaponType) == 3 && ((int)shootOnThree) == 1)
                {
                    object temp = UnityEngine.Object.Instantiate(projectile, ((Component)this).transform.position, ((Component)this).transform.rotation);
                    UnityRuntimeServices.Invoke(((Base)UnityRuntimeServices.GetProperty(temp, "rigidbody")), "AddRelativeForce", new object[]{Vector3.forward * ((float)initialSpeed)}, typeof(MonoBehaviour));
                    PlayerPrefs.SetInt("statBulletsFired", checked(((int)PlayerPrefs.GetInt("statBulletsFired")) + 1));
                }
                // Unloads even when nothing fired, so a mismatched type still pays the reload
                // delay.
                loaded = 0;
                loadTimeLeft = ((float)loadSpeed);
            }
        // Not an else: the reload countdown starts in the same frame as the shot.
        if (((int)loaded) == 0)
        {
            loadTimeLeft -= UnityEngine.Time.deltaTime;
            if (!(((float)loadTimeLeft) >= 0))
                loaded = 1;
        }
    }
}
