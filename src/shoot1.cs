using UnityEngine;

/// <summary>
/// Sits on every gun. The gun's Awake sets the interval, power and range; the upgrades raise the rpg
/// values. Fires one bullet straight up from the gun, spending no ammo.
/// </summary>
public class shoot1 : MonoBehaviour {

	public static float shootInterval;
	public static float bulletPower;
	public static float bulletRange;
	public static int rpgDamage;
	public static int rpgFireRate;
	public static int rpgRange;
	public GameObject bullet;
	private float timer;

	// Update is called once per frame
	void Update () {
		// Each fire rate point adds a tenth to the gun's rate of fire.
		timer += Time.deltaTime;
		if (timer >= shootInterval / (1 + 0.1f * rpgFireRate)) {
			timer = 0;
			GameObject shot = Instantiate (bullet, transform.position, Quaternion.identity);
			// The bullet flies at 10 units/s and is gone after bulletRange * rpgRange units.
			shot.GetComponent<Rigidbody2D> ().velocity = Vector3.up * 10;
			Destroy (shot, bulletRange * rpgRange / 10);
		}
	}
}
