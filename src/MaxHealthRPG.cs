/*
 * Falling, colour-cycling upgrade that, on player contact, adds 10 health and 5 max health,
 * requests the pickup sound and destroys itself.
 */
using UnityEngine;

public class MaxHealthRPG : MonoBehaviour {

	// Use this for 
	// initialization
	void Start () {
		InvokeRepeating ("ChangeColor", 1, 1);
		Rigidbody2D rb = gameObject.GetComponent<Rigidbody2D> ();
		rb.velocity = new Vector3 (0, -1, 0);

	}

	void ChangeColor()
	{
		float r = 0.01f * Random.Range (50, 100);
		float g = 0.01f * Random.Range (50, 100);
		float b = 0.01f * Random.Range (50, 100);

		GetComponent<SpriteRenderer>().color = new Color(r,g,b,1);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag ("player")) {
			// Health may briefly exceed the cap. Player1 clamps it when it handles pickupSound on
			// its next Update: for example, 48 of 50 becomes 58, then is clamped to 55.
			Player1.health = Player1.health + 10f;
			Player1.rpgMaxHealth = Player1.rpgMaxHealth + 5;
			Destroy (this.gameObject);
			Player1.pickupSound = true;

		}
	}


}
