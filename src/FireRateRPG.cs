/*
 * Upgrade pickup that drifts down at one unit per second and recolours itself every second. When
 * the player touches it, it increments shoot1.rpgFireRate, sets Player1.pickupSound and destroys
 * itself.
 */
using UnityEngine;

public class FireRateRPG : MonoBehaviour {


		// Use this for initialization
		void Start () {
			InvokeRepeating ("ChangeColor", 1, 1);
			Rigidbody2D rb = gameObject.GetComponent<Rigidbody2D> ();
			rb.velocity = new Vector3 (0, -1, 0);

		}

		void ChangeColor()
		{
			// Range(50, 100) returns 50 to 99, so every channel falls between 0.50 and 0.99.
			float r = 0.01f * Random.Range (50, 100);
			float g = 0.01f * Random.Range (50, 100);
			float b = 0.01f * Random.Range (50, 100);

			GetComponent<SpriteRenderer>().color = new Color(r,g,b,1);
		}

		void OnTriggerEnter2D(Collider2D col)
		{
			if (col.CompareTag ("player")) {
				shoot1.rpgFireRate++;
				Destroy (this.gameObject);
				Player1.pickupSound = true;

			}
		}


	
}
