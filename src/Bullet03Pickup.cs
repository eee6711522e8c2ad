/*
 * Spins one degree per physics step and, when a "player"-tagged collider enters, adds 100 to
 * GunScriptAlt.bullets[3] and destroys itself.
 */
using UnityEngine;

public class Bullet03Pickup : MonoBehaviour {
	void FixedUpdate()
	{
		transform.Rotate (-Vector3.forward);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.CompareTag ("player"))
		{
            GunScriptAlt.bullets[3] = GunScriptAlt.bullets[3] + 100;
			Destroy (this.gameObject);
		}
	}
}
