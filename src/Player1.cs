using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



/// <summary>
/// Runs upward at gamePace and steers with keys or tilt; level, points and rank are static so other
/// scripts can read them.
/// </summary>
public class Player1 : MonoBehaviour {

	private int moveValue;
	private int afterDeath;
	public GameObject playerDead;
	public GameObject playerDeadHat;
	public static float health;
	public static float rpgMaxHealth = 50;
	public static float rpgSpeed;
	public static int zombiePoints;
	private int latestMilestone;
    public static int level;
	private AudioSource aud;
	public AudioClip[] clips;
	public static bool pickupSound;
	public static int playerRank;
	int[] levelUpMilestones = new int[220]; 
	public GameObject PauseUI;
	public Text heading;
	public static int gamePace;

    // Use this for initialization
    void Start () {
        level = 0;
		gamePace = 1;
        rpgSpeed = 1.0f;
		moveValue = 0;
		health = 50; 
		zombiePoints = 0;
		// Milestones grow by 5 + 2i per step: 1, 8, 17, 28 and so on.
		levelUpMilestones [0] = 1;
		for (int i = 1; i < levelUpMilestones.Length; i++)
		{
			levelUpMilestones [i] = (levelUpMilestones [i - 1] + 5 + 2 * ( i));
		}

		// Levels are checked every 10 s, so at most one level is gained per check.
		InvokeRepeating ("LevelCheck", 10, 10f);
		aud = GetComponent<AudioSource> ();
		pickupSound = false;
		playerRank = 0;
		// The saved rank also seeds the spawner's levelUp.
		playerRank = PlayerPrefs.GetInt ("PLAYERRANKER");
		ZombieSpawnner.levelUp = playerRank;
		
    }

	// Update is called once per frame
	void Update () {

		//KEyBOARD controls (for testing)
		if (Input.GetKey(KeyCode.A)) {
			moveValue = -1; 
		}
		//d key directional
		if (Input.GetKey(KeyCode.D)) {
			moveValue = 1; 
		}

		//mobile device controls
		Vector3 accelerationValue = Input.acceleration;

		//if acceleratio X acells is less than specific left direction
		if (accelerationValue.x < -0.05f) {
			moveValue = -1;
		}
		if (Input.acceleration.x > 0.05f) {
			moveValue = 1;
		}

		//pickup sound of rpg and healthpickup
		if (pickupSound) {
			// The health pickups add health without a cap, so health is clamped here when their
			// sound flag is handled.
			if (health > rpgMaxHealth) {
				health = rpgMaxHealth;
			}
			aud.clip = clips [1];
			aud.Play ();
			pickupSound = false;

			
		}
	}



	void LevelCheck(){
		// level is capped at 101, so the index stays well inside the 220-entry table.
		if (zombiePoints >= levelUpMilestones [level]) {
			level++;
			ZombieSpawnner.levelUp++;
			if (level > 101) {
				level = 101;
			}
			aud.clip = clips [2];
			aud.Play ();
			// Rank goes up only on every 8th level, and only while level is above half the current
			// rank; rank is capped at 100 and saved.
			if ((level % 8 == 0) && (level > playerRank/2)) {
				playerRank++;
				if (playerRank > 100) {
					playerRank = 100;
				}
				PlayerPrefs.SetInt ("PLAYERRANKER", playerRank);
			}
		}
	}

	void FixedUpdate()
	{
		//make the object move towards the direction that we specified above
		transform.Translate(moveValue * Vector3.right * Time.deltaTime * rpgSpeed * gamePace, Space.World); //move with uniform speed
		// Steering is reset each step, so movement lasts only while the input is held.
		moveValue = 0;
		transform.Translate (Vector3.up * Time.deltaTime * gamePace, Space.World);//move to up with uniform speed

		if (health <= 0) {
    
			PlayerDie ();
		}
	}
		
	//the zombies find and call this function when zombie and player interact
    //identification is by the name of this function and send message tool of unity
	private void PlayerDamaged(float dmg)
	{
		health -= dmg;			//reduces the player health value by dmg
		if (health > rpgMaxHealth) {
			health = rpgMaxHealth;
		}
		aud.clip = clips [0];
		aud.Play ();
	}





	private void PlayerDie()
	{

		Vector3 spawningPosition = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 2);
		PauseUI.SetActive (true);
		// Destroy takes effect at the end of the frame, so transform can still be read below.
		Destroy (this.gameObject);
		Instantiate (playerDead, spawningPosition, transform.rotation);
		spawningPosition = new Vector3 (transform.position.x - 1, transform.position.y, transform.position.z + 2);
		Instantiate (playerDeadHat, spawningPosition, transform.rotation);
		heading.text = "You Are Dead... ZombiePoints: " + zombiePoints;
		GameConstants.gameEnd = true;		

	}
}
