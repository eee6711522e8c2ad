/*
 * Sets portrait orientation and single-touch input, hides the pause and final-stats panels, and
 * shows the start screen. Each frame it then copies the player's y onto the camera while keeping
 * the camera's own x and z.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraScript : MonoBehaviour {
	public GameObject PauseUI;
	public Transform target;
	public GameObject finalStats;
	private float targetY;
	private Vector3 newPosition;
	public GameObject startScreen;


	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled = false;
		Screen.orientation = ScreenOrientation.Portrait;

		PauseUI.SetActive(false);
		finalStats.SetActive(false);
		startScreen.SetActive (true);
	}
		
	// Update is called once per frame
	void Update () {
		newPosition = transform.position;

		// Finds the player by tag when no target is assigned or when the assigned one has been
		// destroyed.
		if (target == null) {
			target = GameObject.FindGameObjectWithTag ("player").transform;
		}
		newPosition.y = target.position.y;

		transform.position = newPosition;
	}
}
