using UnityEngine;

/// <summary>
/// Drifts down and sways sideways; move cycles through -5 to 5, one step a frame.
/// </summary>
public class Worm01 : MonoBehaviour {

	// Use this for initialization
	public GameObject dyingWorm;
	private int move;
	private float health;
	private bool dying;
	void Start () {
		health = 5;
		Rigidbody2D rb = GetComponent<Rigidbody2D> ();
		rb.velocity = new Vector3 (0, -1, 0);
		move = 3;
	}

	// Update is called once per frame
	void Update () {
		move++;
		if (move > 5) {
			move = -5;
		}
		int randomVal = Random.Range (0, 2);
		if (randomVal == 0) {
			randomVal = -1;
		}
		transform.Translate(Vector3.right * move* Time.deltaTime);
		// Past the edges, move is forced back so the worm heads toward the centre.
		if (transform.position.x > 2.3){
			move = -6;

		}
		if(transform.position.x < -2.3) {
			move = 0;
		}


	}

	/// <summary>
	/// Found by name through messages; spawns a corpse that is removed after 5 s and lowers the
	/// spawner's worm count.
	/// </summary>
	void ZombieDamaged(float dmg)
	{
		health = health - dmg;			//will reduce the health value by dmg

		if (health <= 0 && !dying) {    //when zombie health is 0, once
			dying = true;
			Destroy(gameObject);		//destroy this zombie object
			GameObject dyingWormObject = Instantiate (dyingWorm, transform.position, transform.rotation);
			Destroy (dyingWormObject, 5f);
			ZombieSpawnner.wormsOnScreen--;
																						//dead zombie decreases the counter by 1
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag ("player")) {
			col.SendMessageUpwards ("PlayerDamaged", 2);
		}
	}
}
