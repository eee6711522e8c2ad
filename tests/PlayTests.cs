/*
 * Plays each game rule through the example scene. Play types host commands and returns what was
 * printed meanwhile, which is how sounds are checked. Place copies a zombie or pickup next to the
 * player. The checks read the game's static fields, the HUD texts and the names of visible
 * sprites. GameTest's constructor rebuilds the scene and resets the upgrades and saved rank before
 * every test, and tests run one at a time because the engine and game keep their state in statics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// What the game does, one test each, played through the example's scene.
/// </summary>
public class PlayTests : GameTest {

	[Theory]
	[InlineData ("normal", 2, 15, 1)]
	[InlineData ("slow", 1, 10, 1)]
	[InlineData ("twisted", 2, 15, -2)]
	public void TheStartScreenFreezesTimeUntilAModeIsChosen (string mode, int pace, int range, float speed) {
		// The start screen stops time, so two seconds leave the player at y 0; after a mode, one
		// second of running puts y near the pace, 2 units for normal.
		Play ("wait 2");
		Assert.Equal (0, PlayerAt.y);
		Play (mode, "wait 1");
		Assert.False (Program.startScreen.activeInHierarchy);
		Assert.Equal ((pace, range, speed), (Player1.gamePace, shoot1.rpgRange, Player1.rpgSpeed));
		Assert.Equal (pace, PlayerAt.y, 1);
	}

	[Fact]
	public void KeysAndTiltSteerWhileTheCameraKeepsThePlayersHeight () {
		// One second of d moves about 2 units right, and the camera stays at exactly the player's
		// height.
		Play ("normal", "hold d 1");
		Assert.InRange (PlayerAt.x, 1.9f, 2.1f);
		Assert.Equal (PlayerAt.y, Engine.Active<CameraScript> () [0].transform.position.y);
		Play ("tilt -0.5 1");
		Assert.InRange (PlayerAt.x, -0.1f, 0.1f);
		// Half a second of a at 2 units a second makes the whole move to -1, so the test expects
		// the 0.04 tilt to move nothing.
		Play ("tilt 0.04 1", "hold a 0.5");
		Assert.InRange (PlayerAt.x, -1.1f, -0.9f);
	}

	[Fact]
	public void TheRoadHasThreeTilesAndTwoMoreWhenThePlayerReachesTheGenerator () {
		Play ("normal");
		// Tiles sit 6 units apart; at y 17.5 two more are expected, at 18 and 24.
		Assert.Equal (new float[] { 0, 6, 12 }, Engine.Active<Ground003> ().Select (g => g.transform.position.y));
		Program.player.transform.position = new Vector3 (0, 17.5f);
		Play ("wait 0.1");
		Assert.Equal (new float[] { 0, 6, 12, 18, 24 }, Engine.Active<Ground003> ().Select (g => g.transform.position.y));
	}

	[Theory]
	[InlineData ("Zombie001", "DeadZombie001", 1)]
	[InlineData ("Zombie002", "DeadZombie002", 1)]
	[InlineData ("Zombie003", "DeadZombie003", 3)]
	[InlineData ("Worm01", "DeadWorm01", 0)]
	public void BulletsKillAZombieInFrontThatLeavesACorpseFor5sAndPoints (string kind, string corpse, int points) {
		Play ("normal");
		// Fire rate 90 divides the interval by 1 + 0.1 * 90 = 10, and damage 100 adds 0.1 * 100 =
		// 10 to each bullet's power, which the test expects to kill any kind in one hit.
		shoot1.rpgFireRate = 90;
		shoot1.rpgDamage = 100;
		// Two bullets meeting one beside the line of fire in the same step kill it once.
		GameObject beside = Place (kind, 1.5f, 2);
		GameObject bullet = Engine.Active<shoot1> () [0].bullet;
		// Both bullets are copied onto the zombie itself, so they overlap it in the same physics
		// step.
		UnityEngine.Object.Instantiate (bullet, beside.transform.position, Quaternion.identity);
		UnityEngine.Object.Instantiate (bullet, beside.transform.position, Quaternion.identity);
		Play ("wait 0.1");
		Assert.Equal ((points, 0), (Player1.zombiePoints, ZombieSpawnner.zombiesInScreen));
		Assert.Single (Sprites (corpse));
		Place (kind, 0, 2);
		Play ("wait 0.5");
		Assert.Equal (2 * points, Player1.zombiePoints);
		GameObject[] dead = Sprites (corpse);
		Assert.Equal (2, dead.Length);
		Assert.Empty (Sprites (kind));
		Play ("wait 5");
		// A destroyed object compares equal to null, so this checks that both corpses are gone
		// after 5 s.
		Assert.All (dead, d => Assert.True (d == null));
	}

	[Fact]
	public void AGunPickupSwapsTheRevolverAndItsStats () {
		Play ("normal", "wait 1.1");
		Assert.Contains ("Revolver", Texts ());
		Assert.Equal (0.3f, shoot1.bulletPower);
		Place ("Gun04Pickup", 0, 0);
		Play ("wait 0.5");
		Assert.Contains ("Rifle", Texts ());
		Assert.Equal ((1f, 1.8f, 2f), (shoot1.shootInterval, shoot1.bulletPower, shoot1.bulletRange));
		// After the pickup exactly one shoot1 is active and it hangs under the player, so the old
		// gun is gone.
		Assert.Equal (Program.player.transform, Assert.Single (Engine.Active<shoot1> ()).transform.parent);
	}

	[Theory]
	[InlineData ("Bullet02Pickup", 2)]
	[InlineData ("Bullet03Pickup", 3)]
	[InlineData ("Bullet04Pickup", 4)]
	public void AmmoPickupsAdd100Rounds (string pickup, int slot) {
		int before = GunScriptAlt.bullets [slot];
		Play ("normal");
		Place (pickup, 0, 0);
		Play ("wait 0.1");
		Assert.Equal (before + 100, GunScriptAlt.bullets [slot]);
	}

	[Theory]
	[InlineData ("DamageRPG", 0)]
	[InlineData ("FireRateRPG", 1)]
	[InlineData ("RangeRPG", 2)]
	[InlineData ("SpeedRPG", 3)]
	public void UpgradesAddOneWithThePickupSound (string pickup, int stat) {
		Play ("normal");
		float[] before = { shoot1.rpgDamage, shoot1.rpgFireRate, shoot1.rpgRange, Player1.rpgSpeed };
		Place (pickup, 0, 0);
		Assert.Contains ("sound: pickup", Play ("wait 0.1"));
		before [stat]++;
		Assert.Equal (before, new float[] { shoot1.rpgDamage, shoot1.rpgFireRate, shoot1.rpgRange, Player1.rpgSpeed });
	}

	[Fact]
	public void HealthPickupsAreClampedToTheCapThatMaxHealthRaises () {
		Play ("normal");
		Place ("MaxHealthRPG", 0, 0);
		Play ("wait 0.1");
		// MaxHealthRPG raises both the cap and health from 50 to 55, and a health pickup at full
		// health stays at the cap.
		Assert.Equal ((55f, 55f), (Player1.health, Player1.rpgMaxHealth));
		Place ("healthPickup", 0, 0);
		Play ("wait 0.1");
		Assert.Equal (55f, Player1.health);
		Player1.health = 10;
		Player1.level = 15;
		Place ("healthPickup", 0, 0);
		Play ("wait 0.1");
		// At level 15 a pickup lifts health from 10 to 12, well under the cap.
		Assert.Equal (12f, Player1.health);
	}

	[Theory]
	[InlineData ("Zombie001", 2)]
	[InlineData ("Zombie002", 4)]
	[InlineData ("Zombie003", 3)]
	[InlineData ("Worm01", 2)]
	public void ATouchCostsHealthWithTheHurtSound (string kind, float cost) {
		Play ("normal");
		// Half a unit above, the two 1 x 1 boxes overlap, since the stub needs their centres less
		// than a whole unit apart.
		Place (kind, 0, 0.5f);
		Assert.Contains ("sound: hurt", Play ("wait 0.1"));
		Assert.Equal (50 - cost, Player1.health, 3);
	}

	[Fact]
	public void Zombie003VomitsAWormOnlyWhenItsRollPasses30 () {
		Play ("normal");
		GameConstants.difficulty = 31;
		Place ("Zombie003", 0, -20);
		Play ("wait 0.1");
		Assert.Empty (Engine.Active<Worm01> ());
		GameConstants.difficulty = 100000;
		Place ("Zombie003", 0, -20);
		Play ("wait 0.1");
		Assert.NotEmpty (Engine.Active<Worm01> ());
		// Past either edge of the road a worm heads back toward the centre.
		GameObject right = Place ("Worm01", 2.5f, 5), left = Place ("Worm01", -2.5f, 5);
		Play ("wait 0.5");
		Assert.True (right.transform.position.x < 2.5f);
		Assert.True (left.transform.position.x > -2.5f);
	}

	[Fact]
	public void DifficultyIs10ThenRisesEvery30sAfter5s () {
		// Difficulty is expected to be 10 at 4.9 s, 11 at 5.1 s and 12 at 35.1 s.
		Play ("normal", "wait 4.9");
		Assert.Equal (10, GameConstants.difficulty);
		Play ("wait 0.2");
		Assert.Equal (11, GameConstants.difficulty);
		Play ("wait 30");
		Assert.Equal (12, GameConstants.difficulty);
	}

	[Fact]
	public void PointsAtTheFirstMilestoneRaiseTheLevelAfter10s () {
		Play ("normal");
		// With levelUp at -100 the spawn limit is 10 / 2 - 100 = -95, so no zombie spawns during
		// the wait.
		ZombieSpawnner.levelUp = -100;
		Player1.zombiePoints = 1;
		Assert.DoesNotContain ("levelup", Play ("wait 9.9"));
		Assert.Contains ("sound: levelup", Play ("wait 0.2"));
		Assert.Equal (1, Player1.level);
	}

	[Fact]
	public void TheHudShowsHealthEveryHalfSecondAndUpgradesEvery10s () {
		Play ("normal", "wait 1.1");
		// The texts come in the order Build created the HUD labels, from gun to rank; the exact
		// list of ten means no pause or final label is active.
		Assert.Equal (new[] { "Revolver", "0", "50 / 50", "Speed:1 /3", "Range: 15 /30", "Damage:0 /30", "Fire Rate: 0 /30", "0", "Difficulty: 10", "Rank: :0" }, Texts ());
		Player1.health = 20;
		// Difficulty set to 20 at 1.1 s still shows 10 half a second later; it rises to 21 at 5 s,
		// and the ten-second refresh shows that.
		GameConstants.difficulty = 20;
		Play ("wait 0.5");
		Assert.Contains ("20 / 50", Texts ());
		Assert.Contains ("Difficulty: 10", Texts ());
		Play ("wait 9.5");
		Assert.Contains ("Difficulty: 21", Texts ());
	}

	[Fact]
	public void EscapePausesAndThePauseButtonsWork () {
		Play ("normal", "esc");
		// While paused a second passes with y unchanged, and a second after resume adds about 2
		// units.
		float y = PlayerAt.y;
		Play ("wait 1");
		Assert.True (Program.pauseUI.activeInHierarchy);
		Assert.Equal (y, PlayerAt.y);
		Play ("resume", "wait 1");
		Assert.False (Program.pauseUI.activeInHierarchy);
		Assert.InRange (PlayerAt.y, y + 1.9f, y + 2.2f);
		Player1.playerRank = 3;
		PlayerPrefs.SetInt ("PLAYERRANKER", 3);
		Play ("esc", "resetrank", "resume");
		Assert.Equal ((0, 0), (Player1.playerRank, PlayerPrefs.GetInt ("PLAYERRANKER")));
		// Restart and main menu both reload to the start screen with the runner back at y 0, and
		// normal begins the next round.
		foreach (string button in new[] { "restart", "mainmenu" }) {
			Play ("esc", button);
			Assert.True (Program.startScreen.activeInHierarchy);
			Assert.False (Program.pauseUI.activeInHierarchy);
			Assert.Equal (0, PlayerAt.y);
			Play ("normal");
		}
		Play ("esc", "quit");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void DeathLeavesACorpseAndHatAndShowsTheFinalStats () {
		Play ("normal");
		Player1.zombiePoints = 4;
		// Health 0 is expected to kill the runner within 0.1 s, leaving the corpse, the hat and
		// the final panel showing the 4 points.
		Player1.health = 0;
		Play ("wait 0.1");
		Assert.True (Program.player == null);
		Assert.Single (Sprites ("DeadPlayer"));
		Assert.Single (Sprites ("PlayerHat"));
		Assert.True (Program.finalPanel.activeInHierarchy);
		Assert.Subset (Texts ().ToHashSet (), new[] { "You Are Dead... ZombiePoints: 4", "Level Achieved: 0", "Rank Attained: 0", "ZombiePoints: 4" }.ToHashSet ());
		Play ("final restart");
		Assert.True (Program.startScreen.activeInHierarchy);
		Assert.False (Program.finalPanel.activeInHierarchy);
		Assert.True (Program.player != null);
	}

	[Fact]
	public void TheDestroyerRemovesWhatPassesBelowAndSendsZombiesToTheSpawner () {
		Play ("normal");
		// The camera stays at the player's height, so 7 below the player is on the destroyer; the
		// pickup is removed and the zombie is expected about 6 above the player, at the spawner's
		// height.
		GameObject pickup = Place ("Gun02Pickup", 0, -7);
		GameObject zombie = Place ("Zombie001", 0, -7);
		Play ("wait 0.1");
		Assert.True (pickup == null);
		Assert.InRange (zombie.transform.position.y - PlayerAt.y, 5.5f, 6.5f);
	}

	[Fact]
	public void TheRunnerCastsADarkTranslucentShadowASixthOfItsHeightBelow () {
		Play ("normal", "wait 0.5");
		Shadow shadow = Assert.Single (Engine.Active<Shadow> ());
		Assert.Equal (Program.player.transform, shadow.transform.parent);
		Color color = shadow.GetComponent<SpriteRenderer> ().color;
		Assert.Equal ((0f, 0f, 0f, 0.4f), (color.r, color.g, color.b, color.a));
		// In the stub a renderer's bounds equal its scale, 1 unit high here, so a sixth of the
		// height puts the shadow 1/6 below the player.
		Assert.Equal (PlayerAt.y - 1 / 6f, shadow.transform.position.y, 3);
	}
}
