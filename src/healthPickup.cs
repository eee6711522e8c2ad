using UnityEngine;

/// <summary>
/// Bounces sideways between x = ±2.3 until the player picks it up.
/// </summary>
public class healthPickup : MonoBehaviour {

	private int move;
	// Use this for initialization
	void Start () {
		move = 1;
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		transform.Translate(move * Vector3.right * Time.deltaTime);
		if (transform.position.x > 2.3){
			move = -1;

		}
		if(transform.position.x < -2.3) {
			move = 1;

		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag ("player")) {
			// Integer division: +1 up to level 14, +2 from level 15, and so on.
			Player1.health += 1 + (Player1.level/15);	//adds more health as the level rises
			Destroy (gameObject);
			Player1.pickupSound = true;
		}
	}


}
