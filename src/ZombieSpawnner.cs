using UnityEngine;

/// <summary>
/// Every second spawns a random zombie kind while fewer than difficulty / 2 + levelUp are on screen,
/// and every 5 s a random pickup, at its own y and a random x on the road.
/// </summary>
public class ZombieSpawnner : MonoBehaviour {

	public static int zombiesInScreen;
	public static int wormsOnScreen;
	public static int vomitOnScreen;
	public static int levelUp;
	public GameObject[] zombies;
	public GameObject[] pickups;

	// Use this for initialization
	void Start () {
		// levelUp is left alone: Player1 seeds it from the saved rank.
		zombiesInScreen = 0;
		wormsOnScreen = 0;
		vomitOnScreen = 0;
		InvokeRepeating ("SpawnZombie", 1, 1);
		InvokeRepeating ("SpawnPickup", 5, 5);
	}

	void SpawnZombie()
	{
		if (zombiesInScreen < GameConstants.difficulty / 2 + levelUp) {
			Spawn (zombies [Random.Range (0, zombies.Length)]);
		}
	}

	void SpawnPickup()
	{
		Spawn (pickups [Random.Range (0, pickups.Length)]);
	}

	void Spawn(GameObject prefab)
	{
		Vector3 spawningPosition = new Vector3 (Random.Range (-2.3f, 2.3f), transform.position.y, 0);
		Instantiate (prefab, spawningPosition, Quaternion.identity);
	}
}
