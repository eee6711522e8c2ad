/*
 * Spinning pickup that sets GunScriptAlt.gunReserve to 2 on player contact, so GunScriptAlt swaps
 * in gunList[2].
 */
using UnityEngine;

public class Gun02Pickup : MonoBehaviour {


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
			GunScriptAlt.gunReserve = 2;
			Destroy (this.gameObject);
		}

	}
}
