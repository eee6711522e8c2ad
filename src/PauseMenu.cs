using UnityEngine;
using UnityEngine.SceneManagement;



/// <summary>
/// Pausing sets timeScale to 0, which freezes FixedUpdate movement and InvokeRepeating timers.
/// </summary>
public class PauseMenu : MonoBehaviour {


	public GameObject PauseUI;
	public bool paused;



	// Use this for initialization
	void Start () {
		paused = false;
	}
	
	// Update is called once per frame
	void Update () {

		//escape key -> pause menu
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// Escape toggles the pause; the two ifs below are exclusive because paused was already
			// flipped.
			paused = !paused;		

			if (paused)
			{
				Time.timeScale = 0.0f;
				PauseUI.SetActive (true);
			}
			if (!paused)
			{
				Time.timeScale = 1.0f;
				PauseUI.SetActive (false);
			}
		}
	}

	public void Resume()
	{
		paused = !paused;
		Time.timeScale = 1.0f;
		PauseUI.SetActive (false);
	}

	/// <summary>
	/// The time scale must be restored before reloading, or the new scene would start frozen.
	/// </summary>
	public void Restart()
	{
		Time.timeScale = 1.0f;
		SceneManager.LoadScene (0);
	}


	/// <summary>
	/// Scene 0 opens on the start screen, so the main menu is a restart.
	/// </summary>
	public void MainMenu()
	{
		Restart ();
	}
	public void Quit()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Clears both the saved rank and the live rank.
	/// </summary>
	public void ResetRank()
	{
		PlayerPrefs.SetInt ("PLAYERRANKER", 0);
		Player1.playerRank = 0;

	}

}
