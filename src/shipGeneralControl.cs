/*
 * Drives the player ship. Start reads speed, turning and health from the scoreHandler instance and
 * destroys child parts for upgrade levels not reached. Update applies thrust and turning from
 * input, pins the ship to Y = 0, and handles death and damage smoke. Collisions with objects
 * tagged damagesPlayer lower health, which is a boxed value handled through the dynamic runtime
 * operators.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class shipGeneralControl : MonoBehaviour
{
    public Transform deathObject;
    public Transform smokeObject;
    public float smokeResetTimer;
    public int smokeReset;
    public Texture2D healthBar;
    public Transform gameTimerObject;
    private float currentSmokeResetTimer;
    private object moveSpeed;
    private object rotateSpeed;
    private float currentRotateSpeed;
    private float currentMoveSpeed;
    private object scoreVariable;
    private object healthMax;
    private object healthCurrent;
    public virtual void Awake()
    {
        // The smoke emitter starts off and empty; Update turns it on once health is low.
        particleEmitter.enabled = false;
        particleEmitter.ClearParticles();
    }

    public virtual void Start()
    {
        scoreVariable = UnityEngine.Object.FindObjectOfType(typeof(scoreHandler));
        // These are boxed values read by property name, which is why the arithmetic below goes
        // through runtime operator calls.
        moveSpeed = UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxSpeed");
        rotateSpeed = UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxTurning");
        healthMax = UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxHealth");
        healthCurrent = UnityRuntimeServices.GetProperty(scoreVariable, "playerMaxHealth");
        particleEmitter.ClearParticles();
        currentSmokeResetTimer = smokeResetTimer;
        // Each track has parts 1 to 3; a level of n keeps parts 1 to n and destroys the rest, so
        // speed level 2 destroys only speed3.
        if (PlayerPrefs.GetInt("playerSpeedLevel") < 1)
            UnityEngine.Object.Destroy(transform.Find("speed1").gameObject);
        if (PlayerPrefs.GetInt("playerSpeedLevel") < 2)
            UnityEngine.Object.Destroy(transform.Find("speed2").gameObject);
        if (PlayerPrefs.GetInt("playerSpeedLevel") < 3)
            UnityEngine.Object.Destroy(transform.Find("speed3").gameObject);
        if (PlayerPrefs.GetInt("playerTurningLevel") < 1)
            UnityEngine.Object.Destroy(transform.Find("turning1").gameObject);
        if (PlayerPrefs.GetInt("playerTurningLevel") < 2)
            UnityEngine.Object.Destroy(transform.Find("turning2").gameObject);
        if (PlayerPrefs.GetInt("playerTurningLevel") < 3)
            UnityEngine.Object.Destroy(transform.Find("turning3").gameObject);
        if (PlayerPrefs.GetInt("playerWeaponTypeLevel") < 1)
            UnityEngine.Object.Destroy(transform.Find("weptype1").gameObject);
        if (PlayerPrefs.GetInt("playerWeaponTypeLevel") < 2)
            UnityEngine.Object.Destroy(transform.Find("weptype2").gameObject);
        if (PlayerPrefs.GetInt("playerWeaponTypeLevel") < 3)
            UnityEngine.Object.Destroy(transform.Find("weptype3").gameObject);
        if (PlayerPrefs.GetInt("playerHealthLevel") < 1)
            UnityEngine.Object.Destroy(transform.Find("defense1").gameObject);
        if (PlayerPrefs.GetInt("playerHealthLevel") < 2)
            UnityEngine.Object.Destroy(transform.Find("defense2").gameObject);
        if (PlayerPrefs.GetInt("playerHealthLevel") < 3)
            UnityEngine.Object.Destroy(transform.Find("defense3").gameObject);
    }

    public virtual void Update()
    {
        // Thrust is Vertical axis times moveSpeed times deltaTime; for example, axis 1 and speed
        // 40 at 0.02 s give a force of 0.8 along local forward.
        currentMoveSpeed = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Multiply", Input.GetAxis("Vertical"), moveSpeed), UnityEngine.Time.deltaTime));
        currentRotateSpeed = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Multiply", Input.GetAxis("Horizontal"), rotateSpeed), UnityEngine.Time.deltaTime));
        rigidbody.AddRelativeForce(Vector3.forward * currentMoveSpeed);
        transform.Rotate(transform.up * currentRotateSpeed);
        // Y is forced to 0 every frame, so the ship stays on that plane whatever forces act on it.
        Vector3 position = transform.position;
        position.y = 0;
        transform.position = position;
        // Death means health below zero, not at zero: the code spawns deathObject, fades the
        // camera, sends OnPlayerDie to the game timer object and then destroys the ship.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", healthCurrent, 0)))
        {
            UnityEngine.Object.Instantiate(deathObject, transform.position, transform.rotation);
            UnityEngine.Camera.main.SendMessage("fadeOut");
            gameTimerObject.gameObject.SendMessage("OnPlayerDie");
            UnityEngine.Object.Destroy(gameObject, 0);
        }
        // Below 40% of maximum the smoke emitter turns on and is not turned off again here; with a
        // maximum of 100, smoke starts once health is under 40.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", healthCurrent, RuntimeServices.InvokeBinaryOperator("op_Multiply", 0.4f, healthMax))))
        {
            particleEmitter.enabled = true;
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(other.gameObject, "tag"), "damagesPlayer"))
        {
            // Only hits faster than 2 units per second count, and each costs a quarter of the
            // impact speed, so a 10 m/s hit removes 2.5 health.
            if (other.relativeVelocity.magnitude > 2)
            {
                healthCurrent = RuntimeServices.InvokeBinaryOperator("op_Subtraction", healthCurrent, other.relativeVelocity.magnitude / 4);
            }
        }
    }
}
