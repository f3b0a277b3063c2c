/*
 * Fires a projectile while Fire1 is held, once per reload. Start reads missile speed, reload time
 * and weapon type from the scoreHandler instance. Update spawns the projectile with a forward push
 * when the weapon type matches a shootOn flag set on this launcher, counts the shot in
 * statBulletsFired, then waits loadSpeed seconds before loaded returns to 1.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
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
        // Starts loaded, so the first press fires at once; loadSpeed 1 is only a default that
        // Start overwrites.
        loaded = 1;
        loadSpeed = 1f;
    }

    public virtual void Start()
    {
        scoreVariable = UnityEngine.Object.FindObjectOfType(typeof(scoreHandler));
        initialSpeed = RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxMissileSpeed"));
        loadSpeed = RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxLoading"));
        weaponType = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(scoreVariable, "playerWeaponType"));
    }

    public virtual void Update()
    {
        if (Input.GetAxis("Fire1") != 0)
            if (loaded == 1)
            {
                if (this.playSound == 1) audio.PlayOneShot(shootNoise);
                // The four blocks differ only in which weaponType they answer to; a launcher with
                // shootOnTwo = 1 fires only when weaponType is 2, so launchers with different
                // flags serve different weapon types.
                if (weaponType == 0 && shootOnZero == 1)
                {
                    object spawn = UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
                    // The push is initialSpeed along the projectile's local forward, applied
                    // through a late-bound call on its rigidbody.
                    UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(spawn, "rigidbody"), "AddRelativeForce", new object[]{Vector3.forward * initialSpeed}, typeof(MonoBehaviour));
                    PlayerPrefs.SetInt("statBulletsFired", checked(PlayerPrefs.GetInt("statBulletsFired") + 1));
                }
                if (weaponType == 1 && shootOnOne == 1)
                {
                    object spawn = UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
                    UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(spawn, "rigidbody"), "AddRelativeForce", new object[]{Vector3.forward * initialSpeed}, typeof(MonoBehaviour));
                    PlayerPrefs.SetInt("statBulletsFired", checked(PlayerPrefs.GetInt("statBulletsFired") + 1));
                }
                if (weaponType == 2 && shootOnTwo == 1)
                {
                    object spawn = UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
                    UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(spawn, "rigidbody"), "AddRelativeForce", new object[]{Vector3.forward * initialSpeed}, typeof(MonoBehaviour));
                    PlayerPrefs.SetInt("statBulletsFired", checked(PlayerPrefs.GetInt("statBulletsFired") + 1));
                }
                if (weaponType == 3 && shootOnThree == 1)
                {
                    object spawn = UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
                    UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(spawn, "rigidbody"), "AddRelativeForce", new object[]{Vector3.forward * initialSpeed}, typeof(MonoBehaviour));
                    PlayerPrefs.SetInt("statBulletsFired", checked(PlayerPrefs.GetInt("statBulletsFired") + 1));
                }
                // The reload begins after any press while loaded, whether or not a projectile
                // spawned.
                loaded = 0;
                loadTimeLeft = loadSpeed;
            }
        if (loaded == 0)
        {
            // The countdown starts on the firing frame and must go strictly below zero: loadSpeed
            // 0.5 with 0.25 s frames leaves 0.25, then 0, then -0.25, so loaded returns on the
            // third frame.
            loadTimeLeft -= UnityEngine.Time.deltaTime;
            if (loadTimeLeft < 0)
                loaded = 1;
        }
    }
}
