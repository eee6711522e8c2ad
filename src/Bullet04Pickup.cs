/*
 * Spins one degree per physics step and, when a "player"-tagged collider enters, adds 100 to
 * GunScriptAlt.bullets[4] and destroys itself.
 */
using UnityEngine;

public class Bullet04Pickup : MonoBehaviour {
	
	void FixedUpdate()
	{
		transform.Rotate (-Vector3.forward);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.CompareTag ("player"))
		{
			GunScriptAlt.bullets[4] = GunScriptAlt.bullets[4] + 100;
			Destroy (this.gameObject);
		}
	}
}
