/*
 * Spinning pickup that, on player contact, sets GunScriptAlt.gunReserve to 4, requests the pickup
 * sound and destroys itself, so GunScriptAlt swaps in gunList[4].
 */
using UnityEngine;

public class Gun04Pickup : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		

	}

	void FixedUpdate()
	{
		transform.Rotate (Vector3.forward);
	}




	void OnTriggerEnter2D(Collider2D col)
	{

		if(col.CompareTag ("player") )
		{
			GunScriptAlt.gunReserve = 4;
			Destroy (this.gameObject);
			Player1.pickupSound = true;
		}

	}
}
