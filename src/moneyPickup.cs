/*
 * A collectible whose value is rolled once at Start; when the object named Player hits it, that
 * value is added to the saved money and to the lifetime collected stat, a noiseMaker and a
 * floating text of the amount are spawned, and the pickup destroys itself.
 */
using System;

using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[System.Serializable]
public class moneyPickup : MonoBehaviour
{
    public int moneyMinimum;
    public int moneyAdded;
    private int money;
    private int currentPlayerMoney;
    public Transform noiseMaker;
    public TextMesh textObject;
    public virtual void Start()
    {
        // Random.value is in [0,1], so the value lies from moneyMinimum to moneyMinimum +
        // moneyAdded, truncated toward zero; with 10 and 20, a roll of 0.75 gives 10 + 15 = 25.
        money = checked((int)(moneyMinimum + UnityEngine.Random.value * moneyAdded));
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Matches by object name, not tag, so only an object named exactly Player collects it.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(collision.gameObject, "name"), "Player"))
        {
            currentPlayerMoney = PlayerPrefs.GetInt("playerMoney");
            PlayerPrefs.SetInt("playerMoney", checked(currentPlayerMoney + money));
            PlayerPrefs.SetInt("statPlayerTotalMoneyCollected", checked(PlayerPrefs.GetInt("statPlayerTotalMoneyCollected") + money));
            UnityEngine.Object.Instantiate(noiseMaker, transform.position, transform.rotation);
            // The text appears one unit above the pickup and shows the rolled amount.
            object text = UnityEngine.Object.Instantiate(textObject, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
            RuntimeServices.SetProperty(text, "text", RuntimeServices.op_Addition(string.Empty, money));
            Vector3 eulerAngles = new Vector3(90, 0, 0);
            object textTransform = UnityRuntimeServices.GetProperty(text, "transform");
            RuntimeServices.SetProperty(textTransform, "eulerAngles", eulerAngles);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
        {
            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(text,"transform",textTransform)
        });
            UnityEngine.Object.Destroy(gameObject);
        }
    }

}
