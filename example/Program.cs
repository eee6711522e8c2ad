// The host's part, in place of Unity: builds the scene in code (the art is a blank 1 x 1 box), runs
// frames of the stand-in engine in stubs/UnityEngine, reads typed commands from standard input and
// prints what the screen shows after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the current scene's key objects in static fields that Build fills again on every reload,
/// so the host loop and the tests reach the objects of the scene now running.
/// </summary>
public static class Program {

	public static GameObject player, startScreen, pauseUI, finalPanel;
	public static ZombieSpawnner spawner;
	static StartCanvas startCanvas;
	static PauseMenu pauseMenu;
	static FinalStats finalStats;
	/// <summary>
	/// Printed whenever a line cannot be parsed: an unknown word, a missing argument or a number
	/// that float.Parse rejects.
	/// </summary>
	const string commands = "commands: normal, slow, twisted, hold a|d SECONDS, tilt X SECONDS, wait SECONDS, esc, "
		+ "resume, restart, mainmenu, quit, resetrank, final restart, final quit";

	public static void Main () {
		// Load runs Build at once, and the single frame after it gives every script its Start
		// before the first screen is printed.
		Engine.Load (Build);
		Run (0);
		Show ();
		// Reads until standard input ends or a quit button sets Engine.quit, printing the screen
		// after each command.
		for (string line; !Engine.quit && (line = Console.ReadLine ()) != null;) {
			Command (line);
			Show ();
		}
	}

	/// <summary>
	/// The scene builder: runs at the start and on every reload of scene 0.
	/// </summary>
	public static void Build () {
		GameObject bullet = Prefab<Bullet> ();
		GameObject worm = Prefab<Worm01> ("zombie");
		worm.GetComponent<Worm01> ().dyingWorm = Sprite ("DeadWorm01");
		GameObject[] zombies = { Prefab<Zombie001> ("zombie"), Prefab<Zombie002> ("zombie"), Prefab<Zombie003> ("zombie") };
		zombies [0].GetComponent<Zombie001> ().dyingZombie = Sprite ("DeadZombie001");
		zombies [1].GetComponent<Zombie002> ().DeadZombie002 = Sprite ("DeadZombie002");
		zombies [1].AddComponent<Animator> ();
		zombies [2].GetComponent<Zombie003> ().dyingZombie = Sprite ("DeadZombie003");
		zombies [2].GetComponent<Zombie003> ().wormSpawn = worm;

		GameObject camera = new GameObject ("Main Camera");
		// The spawner and the destroyer are children of the camera, so they stay 6 above and 7
		// below it as it moves; Spawn takes its y from the spawner's own position.
		spawner = Child (camera, "ZombieSpawnner", 6).AddComponent<ZombieSpawnner> ();
		spawner.zombies = zombies;
		spawner.pickups = new[] { Prefab<Gun02Pickup> (), Prefab<Gun03Pickup> (), Prefab<Gun04Pickup> (),
			Prefab<Bullet02Pickup> (), Prefab<Bullet03Pickup> (), Prefab<Bullet04Pickup> (), Prefab<DamageRPG> (),
			Prefab<FireRateRPG> (), Prefab<RangeRPG> (), Prefab<SpeedRPG> (), Prefab<MaxHealthRPG> (), Prefab<healthPickup> () };
		GameObject destroyer = Child (camera, "Destroyer", -7);
		// At 20 wide it spans every x the spawner uses, -2.3 to 2.3.
		destroyer.AddComponent<Collider2D> ().size = new Vector2 (20, 1);
		destroyer.AddComponent<Destroyer> ().zombieSpawnner = spawner.transform;
		new GameObject ("GameConstants").AddComponent<GameConstants> ();
		GameObject path = new GameObject ("PathGenerator");
		path.AddComponent<Collider2D> ().size = new Vector2 (4.6f, 1);
		path.AddComponent<PathGenerator> ().roadTiles = new[] { Prefab<Ground003> () };

		startScreen = new GameObject ("start screen");
		startCanvas = startScreen.AddComponent<StartCanvas> ();
		pauseUI = new GameObject ("pause panel");
		finalPanel = new GameObject ("final stats");
		GameObject hud = new GameObject ("HUD");
		ScoreCard card = hud.AddComponent<ScoreCard> ();
		card.gunNameText = Label (hud, "gun");
		card.zombiePointsText = Label (hud, "points");
		card.healthText = Label (hud, "health");
		card.rpgSpeed = Label (hud, "speed");
		card.rpgRange = Label (hud, "range");
		card.rpgDamage = Label (hud, "damage");
		card.rpgFireRate = Label (hud, "fire rate");
		card.playerLevel = Label (hud, "level");
		card.difficulty = Label (hud, "difficulty");
		card.playerRank = Label (hud, "rank");
		finalStats = hud.AddComponent<FinalStats> ();
		finalStats.Level = Label (finalPanel, "level");
		finalStats.Rank = Label (finalPanel, "rank");
		finalStats.ZombiePoints = Label (finalPanel, "points");
		finalStats.finalStats = finalPanel;

		player = new GameObject ("Player") { tag = "player" };
		player.AddComponent<SpriteRenderer> ();
		player.AddComponent<Collider2D> ();
		player.AddComponent<AudioSource> ();
		Player1 runner = player.AddComponent<Player1> ();
		runner.playerDead = Sprite ("DeadPlayer");
		runner.playerDead.tag = "player";
		runner.playerDeadHat = Sprite ("PlayerHat");
		runner.clips = new[] { new AudioClip ("hurt"), new AudioClip ("pickup"), new AudioClip ("levelup") };
		runner.PauseUI = pauseUI;
		runner.heading = Label (pauseUI, "heading");
		player.AddComponent<GunScriptAlt> ().gunList = new[] { Gun<Gun00> (bullet), null, Gun<Gun02> (bullet), Gun<Gun03> (bullet), Gun<Gun04> (bullet) };
		GameObject shadow = Sprite ("Shadow");
		shadow.AddComponent<Shadow> ();
		player.AddComponent<ShadowScript> ().ShadowObject = shadow;
		GameObject sound = new GameObject ("SoundManager");
		sound.AddComponent<SoundManager> ().aud = sound.AddComponent<AudioSource> ();

		CameraScript view = camera.AddComponent<CameraScript> ();
		view.PauseUI = pauseUI;
		view.target = player.transform;
		view.finalStats = finalPanel;
		view.startScreen = startScreen;
		pauseMenu = camera.AddComponent<PauseMenu> ();
		pauseMenu.PauseUI = pauseUI;
		camera.AddComponent<AndroidControl> ();
	}

	/// <summary>
	/// Prefabs stay out of the scene until Instantiate copies them in; the renderer is what the
	/// tests' Sprites lookup finds by name.
	/// </summary>
	static GameObject Sprite (string name) {
		GameObject prefab = Engine.Prefab (name);
		prefab.AddComponent<SpriteRenderer> ();
		return prefab;
	}

	/// <summary>
	/// The prefab is named after its script type, the name the tests look up, and the zombie tag is
	/// what Bullet checks before it deals damage. T is added last, so on Instantiate its Awake, run
	/// in component order, already finds the renderer, collider and body.
	/// </summary>
	static GameObject Prefab<T> (string tag = "Untagged") where T : MonoBehaviour, new () {
		GameObject prefab = Sprite (typeof (T).Name);
		prefab.tag = tag;
		prefab.AddComponent<Collider2D> ();
		prefab.AddComponent<Rigidbody2D> ();
		prefab.AddComponent<T> ();
		return prefab;
	}

	/// <summary>
	/// A gun has no collider or body, only its own script and a shoot1 that fires the shared bullet
	/// prefab.
	/// </summary>
	static GameObject Gun<T> (GameObject bullet) where T : MonoBehaviour, new () {
		GameObject gun = Engine.Prefab (typeof (T).Name);
		gun.AddComponent<T> ();
		gun.AddComponent<shoot1> ().bullet = bullet;
		return gun;
	}

	static GameObject Child (GameObject parent, string name, float y) {
		GameObject child = new GameObject (name);
		child.transform.position = new Vector3 (0, y);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Each label is a child of its panel, so it shows only while that panel is active, under the
	/// child's name.
	/// </summary>
	static Text Label (GameObject panel, string name) {
		return Child (panel, name, 0).AddComponent<Text> ();
	}

	/// <summary>
	/// One typed command; a button works only while its panel is on screen.
	/// </summary>
	public static void Command (string line) {
		// Extra spaces are dropped, and a blank line becomes the empty word, which falls to the
		// default case.
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w.Length == 0 ? "" : w [0]) {
			case "normal": Press (startScreen, startCanvas.NormalMode); break;
			case "slow": Press (startScreen, startCanvas.SlowMode); break;
			case "twisted": Press (startScreen, startCanvas.TwistedMode); break;
			case "hold":
				// An unknown key throws FormatException, which the catch turns into the command
				// list; a known key stays held for every frame of the run.
				Input.held.Add (w [1] == "a" ? KeyCode.A : w [1] == "d" ? KeyCode.D : throw new FormatException ());
				Run (Number (w [2]));
				Input.held.Clear ();
				break;
			case "tilt":
				Input.acceleration = new Vector3 (Number (w [1]), 0);
				Run (Number (w [2]));
				Input.acceleration = Vector3.zero;
				break;
			case "wait": Run (Number (w [1])); break;
			case "esc":
				// GetKeyUp compares against this one value, so the key counts as released for
				// exactly one frame.
				Input.released = KeyCode.Escape;
				Run (0);
				Input.released = KeyCode.None;
				break;
			case "resume": Press (pauseUI, pauseMenu.Resume); break;
			case "restart": Press (pauseUI, pauseMenu.Restart); break;
			case "mainmenu": Press (pauseUI, pauseMenu.MainMenu); break;
			case "quit": Press (pauseUI, pauseMenu.Quit); break;
			case "resetrank": Press (pauseUI, pauseMenu.ResetRank); break;
			// With no second word, w [1] throws IndexOutOfRangeException and the command list is
			// printed; any other second word falls to default.
			case "final" when w [1] == "restart": Press (finalPanel, finalStats.Restart); break;
			case "final" when w [1] == "quit": Press (finalPanel, finalStats.Quit); break;
			default: throw new FormatException ();
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine (commands);
		}
	}

	static float Number (string word) {
		// Invariant culture makes 0.5 parse the same under any machine locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Press (GameObject panel, Action click) {
		if (!panel.activeInHierarchy) {
			Console.WriteLine ("that button is not on screen");
			return;
		}
		// Build assigns a new start screen on every reload, so a changed reference shows that the
		// click reloaded the scene.
		GameObject shown = startScreen;
		click ();
		Run (0);
		// A scene that was loaded again runs its first frame before the player can act.
		if (startScreen != shown)
			Run (0);
	}

	/// <summary>
	/// Runs the frames of that many seconds, at least one.
	/// </summary>
	public static void Run (float seconds) {
		// Seconds become whole frames at 60 a second, rounded: 0.5 gives 30 frames, 0.1 gives 6,
		// and 0 or a negative time gives the minimum of one; a quit stops the loop early.
		for (int i = Math.Max (1, (int) Math.Round (seconds / Engine.frameTime)); i > 0 && !Engine.quit; i--)
			Engine.Frame ();
	}

	static void Show () {
		// Panels are listed in this fixed order, and a label prints only if its panel is active
		// and its text is not empty.
		var open = new[] { startScreen, pauseUI, finalPanel }.Where (p => p.activeInHierarchy).Select (p => p.name);
		Console.WriteLine ("open: " + (open.Any () ? string.Join (", ", open) : "none"));
		foreach (Text label in Engine.Active<Text> ().Where (t => !string.IsNullOrEmpty (t.text)))
			Console.WriteLine ("  " + label.gameObject.name + ": " + label.text);
		// player == null uses the stub's equality, so a destroyed player reads as dead; the
		// position prints with two decimals in invariant format.
		Console.WriteLine (player == null ? "player: dead" : FormattableString.Invariant ($"player at ({player.transform.position.x:0.00}, {player.transform.position.y:0.00})"));
	}
}
