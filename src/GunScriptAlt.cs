/*
 * Keeps one instance of the selected gun prefab parented to the player. Start spawns gunList[2].
 * Update replaces the current gun whenever the static gunReserve, written by the gun pickups,
 * differs from oldGun, the slot it last handled.
 */
using UnityEngine;

public class GunScriptAlt : MonoBehaviour {


	public GameObject[] gunList;
	public int gunChangeNow;
	private int oldGun;
	private GameObject presentGun;
    /// <summary>
    /// Five slots indexed by gun number; the bullet pickups add 100 to slots 2, 3 and 4.
    /// </summary>
    public static int[] bullets = new int[5];
	private GameObject player;
	private int[] maxBullets = new int[5];
    public static int gunReserve;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("player");
		oldGun = 0;
		gunReserve = 2;
		presentGun = Instantiate (gunList [gunReserve], transform.position, Quaternion.identity);
		presentGun.transform.parent = player.transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (oldGun != gunReserve) {
			Destroy (presentGun.gameObject);
			presentGun = Instantiate (gunList [gunReserve], transform.position, transform.rotation);
			presentGun.transform.parent = player.transform;
			oldGun = gunReserve;
		}
	}
}
