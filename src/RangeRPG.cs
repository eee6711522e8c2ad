using UnityEngine;

/// <summary>
/// Picking it up adds 1 to range; the score card shows range out of 30.
/// </summary>
public class RangeRPG : MonoBehaviour {


	// Use this for initialization
	void Start () {
		InvokeRepeating ("ChangeColor", 1, 1);
		Rigidbody2D rb = gameObject.GetComponent<Rigidbody2D> ();
		rb.velocity = new Vector3 (0, -1, 0);

	}

	/// <summary>
	/// The int range of 50 to 99, scaled by 0.01, keeps the colours light.
	/// </summary>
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
			shoot1.rpgRange++;
			Destroy (this.gameObject);
			Player1.pickupSound = true;

		}
	}

}
