/*
 * Upgrade pickup that falls at one unit per second and changes colour every second. When the
 * player touches it, it raises shoot1.rpgDamage by one, flags Player1's pickup sound and destroys
 * itself.
 */
using UnityEngine;

public class DamageRPG : MonoBehaviour {

	// Use this for initialization
	void Start () {
		InvokeRepeating ("ChangeColor", 1, 1);
		Rigidbody2D rb = gameObject.GetComponent<Rigidbody2D> ();
		rb.velocity = new Vector3 (0, -1, 0);

	}

	void ChangeColor()
	{
		// The integer Range excludes 100, so each channel lies between 0.50 and 0.99 and the
		// sprite never drops below half brightness.
		float r = 0.01f * Random.Range (50, 100);
		float g = 0.01f * Random.Range (50, 100);
		float b = 0.01f * Random.Range (50, 100);

		GetComponent<SpriteRenderer>().color = new Color(r,g,b,1);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag ("player")) {
			shoot1.rpgDamage++;
			Destroy (this.gameObject);
			Player1.pickupSound = true;

		}
	}


	
}
