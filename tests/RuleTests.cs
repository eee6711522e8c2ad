/*
 * Xunit facts that start a session with Play ("normal"), drive it with scripted waits, escape and
 * restart, set player, spawner and weapon fields directly, then check levels, bullets, zombie
 * counts, positions and panels.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that play rests on.
/// </summary>
public class RuleTests : GameTest {

	[Fact]
	public void LevelsNeedTheNextMilestoneAndOnlyEvery8thLevelAboveHalfTheRankRaisesIt () {
		Play ("normal");
		ZombieSpawnner.levelUp = -100;
		Player1.level = 7;
		Player1.zombiePoints = 91;
		Player1.playerRank = 16;
		// 91 points leave level 7 unchanged after the wait, while 92 raises it to 8 with rank
		// still 16.
		Play ("wait 10.1");
		Assert.Equal (7, Player1.level);
		Player1.zombiePoints = 92;
		Play ("wait 10");
		Assert.Equal ((8, 16), (Player1.level, Player1.playerRank));
		Player1.level = 15;
		Player1.zombiePoints = 316;
		Play ("wait 10");
		// From level 15, reaching 16 lifts the rank from 16 to 17.
		Assert.Equal ((16, 17), (Player1.level, Player1.playerRank));
		Play ("esc", "restart", "wait 0.1");
		// After restart, both the saved rank and levelUp read 17.
		Assert.Equal ((17, 17), (PlayerPrefs.GetInt ("PLAYERRANKER"), ZombieSpawnner.levelUp));
	}

	[Fact]
	public void FireRateShortensTheIntervalAndRangeSetsTheBulletsLife () {
		Play ("normal");
		shoot1.rpgFireRate = 10;
		Play ("wait 0.45");
		// At fire rate 10, no bullet exists by 0.45 seconds, but exactly one does by 0.55.
		Assert.Empty (Engine.Active<Bullet> ());
		Play ("wait 0.1");
		Bullet bullet = Assert.Single (Engine.Active<Bullet> ());
		Play ("wait 0.2");
		// The bullet is alive at 0.75 seconds and gone by 0.9.
		Assert.True (bullet != null);
		Play ("wait 0.15");
		Assert.True (bullet == null);
	}

	[Fact]
	public void TheSpawnerStopsAtHalfTheDifficultyPlusLevelUp () {
		Play ("normal");
		shoot1.rpgRange = 0;
		ZombieSpawnner.levelUp = 2;
		Play ("wait 9.1");
		// With levelUp 2, spawning settles at 7, matching the active zombies of all three types.
		Assert.Equal (7, ZombieSpawnner.zombiesInScreen);
		Assert.Equal (7, Engine.Active<Zombie001> ().Count + Engine.Active<Zombie002> ().Count + Engine.Active<Zombie003> ().Count);
	}

	[Fact]
	public void ZombiesTurnBackAtTheRoadsEdges () {
		Play ("normal");
		GameObject right = Place ("Zombie001", 2.4f, 3);
		GameObject left = Place ("Zombie002", -2.4f, 3);
		Play ("wait 0.1");
		// Zombies placed at x = ±2.4 must move inward within 0.1 seconds.
		Assert.True (right.transform.position.x < 2.4f);
		Assert.True (left.transform.position.x > -2.4f);
	}

	[Fact]
	public void EscapeWhileDeadFreezesTimeAndKeepsTheDeathPanels () {
		Play ("normal");
		Player1.health = 0;
		Play ("wait 0.1", "esc");
		// Escape after death still stops time and leaves both the pause and final panels showing.
		Assert.Equal (0, Time.timeScale);
		Assert.True (Program.pauseUI.activeInHierarchy);
		Assert.True (Program.finalPanel.activeInHierarchy);
		Play ("restart");
		Assert.True (Program.startScreen.activeInHierarchy);
	}
}
