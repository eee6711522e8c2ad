/*
 * Holds shared static game state. Awake clears gameEnd, sets difficulty to 10, and then raises
 * difficulty by one every 30 seconds, starting after 5.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {
    public static bool gameEnd;
    public static int difficulty;
	// Use this for initialization
	void Awake () {
        gameEnd = false;
        difficulty = 10;
        InvokeRepeating("IncreaseDifficulty", 5.0f, 30f);
	}
	
    private void IncreaseDifficulty()
    {
        difficulty++;
    }
}
