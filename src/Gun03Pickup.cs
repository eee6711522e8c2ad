/*
 * Spinning pickup that logs every trigger entry. On player contact it selects gun slot 3 through
 * GunScriptAlt.gunReserve and requests the pickup sound.
 */
using UnityEngine;

public class Gun03Pickup : MonoBehaviour {



	void FixedUpdate()
	{
		transform.Rotate (Vector3.forward);
	}


	void OnTriggerEnter2D(Collider2D col)
	{
		Debug.Log ("Gun3 triggered");
		if(col.CompareTag ("player"))
		{
			GunScriptAlt.gunReserve = 3;
			Destroy (this.gameObject);
			Player1.pickupSound = true;
		}

	}

}
