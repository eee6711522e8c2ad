/*
 * Refreshes HUD text from other classes' statics on two timers, both starting after one second.
 * Score, gun name and health update every half second. Upgrade stats, level, difficulty and rank
 * update every ten seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreCard : MonoBehaviour {
    /// <summary>
    /// Written in Awake by each Gun component, so it names the most recently spawned gun.
    /// </summary>
    public static string gunName;
    public Text zombiePointsText;
    public Text gunNameText;
    public Text healthText;
	public AudioClip[] audioList;
	public AudioSource aud;
    public Text rpgSpeed;
    public Text rpgRange;
    public Text rpgDamage;
    public Text rpgFireRate;
    public Text playerLevel;
    public Text difficulty;
	public Text playerRank;
	// Use this for initialization
	void Start()
        {
        InvokeRepeating("ScoreListUpdate", 1.0f, 0.5f);
        // Because this runs every ten seconds, upgrade values can lag a pickup by up to ten
        // seconds.
        InvokeRepeating("RPGListUpdate", 1f, 10f);
    }

    private void ScoreListUpdate()
    {
        // The cast truncates, so 49.8 health shows as 49 / 50.
        int health = (int)Player1.health;
        int maxHealth = (int)Player1.rpgMaxHealth;
        gunNameText.text = gunName;
        zombiePointsText.text = Player1.zombiePoints.ToString();
        healthText.text = health.ToString() + " / " + maxHealth.ToString();
    }

     private void RPGListUpdate()
    {
        rpgSpeed.text = "Speed:" + Player1.rpgSpeed + " /3";
        rpgRange.text = "Range: " + shoot1.rpgRange + " /30";
        rpgDamage.text = "Damage:" + shoot1.rpgDamage + " /30";
        rpgFireRate.text = "Fire Rate: " + shoot1.rpgFireRate + " /30";
        playerLevel.text = Player1.level.ToString();
        difficulty.text = "Difficulty: " + GameConstants.difficulty;
		playerRank.text = "Rank: :" + Player1.playerRank;
    }


}
