/*
 * Destroys anything that stays in its trigger, except "zombie"-tagged objects, which it moves to
 * zombieSpawnner's position instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Destroyer : MonoBehaviour {

	public Transform zombieSpawnner;
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.tag != "zombie") {
			Destroy (col.gameObject);
		} else {
			col.gameObject.transform.position = zombieSpawnner.position;
		}
	}
}
