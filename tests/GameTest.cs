using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new scene of the example, on the start screen, with the upgrades and saved rank
/// that outlive a run set back.
/// </summary>
public abstract class GameTest {

	protected GameTest () {
		shoot1.rpgDamage = 0;
		shoot1.rpgFireRate = 0;
		Player1.rpgMaxHealth = 50;
		PlayerPrefs.SetInt ("PLAYERRANKER", 0);
		Engine.quit = false;
		Engine.Load (Program.Build);
		Program.Run (0);
	}

	/// <summary>
	/// Types the commands and gives back what was printed meanwhile: the sounds.
	/// </summary>
	protected static string Play (params string[] commands) {
		var heard = new StringWriter ();
		Console.SetOut (heard);
		foreach (string command in commands)
			Program.Command (command);
		return heard.ToString ();
	}

	/// <summary>
	/// Puts a copy of the spawner's zombie or pickup of that name at an offset from the player.
	/// </summary>
	protected static GameObject Place (string name, float dx, float dy) {
		GameObject prefab = Program.spawner.zombies.Concat (Program.spawner.pickups).Concat (new[] { Program.spawner.zombies [2].GetComponent<Zombie003> ().wormSpawn }).First (p => p.name == name);
		Vector3 at = Program.player.transform.position;
		return UnityEngine.Object.Instantiate (prefab, new Vector3 (at.x + dx, at.y + dy), Quaternion.identity);
	}

	protected static Vector3 PlayerAt => Program.player.transform.position;

	protected static string[] Texts () {
		return Engine.Active<Text> ().Select (t => t.text).ToArray ();
	}

	protected static GameObject[] Sprites (string name) {
		return Engine.Active<SpriteRenderer> ().Select (r => r.gameObject).Where (g => g.name == name).ToArray ();
	}
}
