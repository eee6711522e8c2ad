/*
 * Lays road upward. Each DrawRoad spawns roadTiles[0] at the generator, moves the generator up 6
 * units and spends one allowMapGeneration credit. The player entering its trigger grants two more
 * credits.
 */
using UnityEngine;

public class PathGenerator : MonoBehaviour {

	public GameObject[] roadTiles;
	public GameObject[] barriers;
	private Vector3 newGeneratorPosition;
	public int allowMapGeneration;
	// Use this for initialization
	void Start () {

		// Start spends one credit, and Update spends the other two on the next frames, giving
		// three tiles 6 units apart.
		allowMapGeneration = 3;
		DrawRoad ();


	}
	
	// Update is called once per frame
	void Update () {
		if (allowMapGeneration > 0) {
			DrawRoad ();
		}

	}

	void DrawRoad()
	{
		Instantiate (roadTiles [0], transform.position, Quaternion.identity);
		newGeneratorPosition = transform.position;

		newGeneratorPosition.y += 6;
		transform.position = newGeneratorPosition;

		allowMapGeneration--;

	}



	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "player") {
			allowMapGeneration = 2;
		}
	}
}
