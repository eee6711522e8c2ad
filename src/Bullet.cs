using UnityEngine;

/// <summary>
/// Damages the first zombie or worm it meets, then is gone.
/// </summary>
public class Bullet : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag ("zombie")) {
			col.SendMessageUpwards ("ZombieDamaged", shoot1.bulletPower + 0.1f * shoot1.rpgDamage);
			Destroy (this.gameObject);
		}
	}
}
