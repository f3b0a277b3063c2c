/*
 * On each new Fire1 press, casts a ray from the main camera through the mouse and spawns
 * raycastHitObject where it hits; canClick blocks repeats until Fire1 is released.
 */
using UnityEngine;

[System.Serializable]
public class upgradesRaycast : MonoBehaviour
{
	public Transform raycastHitObject;
	
	public int canClick = 1;
	
	public virtual void Update ()
	{
		if (Input.GetAxis("Fire1") != 0)
		{
			if (canClick == 1)
			{
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast(ray, out hit))
				{
					Instantiate(raycastHitObject, hit.point, Quaternion.identity);
				}
			}
			
			canClick = 0;
		}
		else
		{
			canClick = 1;
		}
	}
}
