using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Refreshed every frame from the static values on Player1.
/// </summary>
public class FinalStats : MonoBehaviour {

	public Text TimePlayed;
	public Text ZombiePoints;
	public Text Rank;
	public Text Level;
	public GameObject finalStats;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Level.text = "Level Achieved: " + Player1.level;
		Rank.text = "Rank Attained: " + Player1.playerRank;
		ZombiePoints.text = "ZombiePoints: " + Player1.zombiePoints;
		// Shown once the player has died.
		if (GameConstants.gameEnd) {
			finalStats.SetActive (true);
		}
	}

	/// <summary>
	/// Level is static and would outlive the scene reload, so it is zeroed first.
	/// </summary>
	public void Restart()
	{
		Player1.level = 0;
		SceneManager.LoadScene (0);
	}

	public void Quit()
	{
		Application.Quit ();
	}
}
