/*
 * Freezes time while the start panel is shown. Each mode button sets the game pace and
 * shoot1.rpgRange, restores time and hides the panel.
 */
using UnityEngine;

public class StartCanvas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void NormalMode()
	{
		Player1.gamePace = 2;
		shoot1.rpgRange = 15;
		Time.timeScale = 1.0f;
		this.gameObject.SetActive (false);

	}

	public void SlowMode()
	{
		Player1.gamePace = 1;
		shoot1.rpgRange = 10;
		Time.timeScale = 1.0f;
		this.gameObject.SetActive (false);

	}

	public void TwistedMode()
	{
		// Player1 multiplies steering by rpgSpeed, so an rpgSpeed of 1 becomes -2: A or a left
		// tilt moves the player right at double speed.
		Player1.rpgSpeed = Player1.rpgSpeed * -2;
		Player1.gamePace = 2;
		shoot1.rpgRange = 15;
		Time.timeScale = 1.0f;
		this.gameObject.SetActive (false);
	}
}
