/*
 * Plays the survival scene from a saved game and checks flight and camera follow, guns per weapon
 * type, asteroid and pickup spawns, credits and slow motion, damage and death, the level end and
 * the save round trip through scoreHandler. SpawnPickups forces one spawn of each pickup; callers
 * then set the spawner's timer to hold back further spawns or force another.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SurvivalTests : GameTest {
	// One credit and one slow-motion pickup, away from the Player.
	moneySpawner SpawnPickups() {
		Save();
		Load("survival");
		moneySpawner spawner = Get<moneySpawner>("moneySpawner");
		spawner.transform.position = new Vector3(50, 0, 50);
		spawner.goldThreshold = 2;
		spawner.slowMoThreshold = -1;
		spawner.currentTimer = -1;
		Run("frames 1");
		return spawner;
	}

	[Fact]
	public void Flight_SavedStatsReachTheShipWhichFliesAndTurnsWithTheCameraAbove() {
		Save();
		PlayerPrefs.SetFloat("playerMaxSpeed", 450);
		PlayerPrefs.SetInt("playerSpeedLevel", 1);
		Load("survival");
		Run("frames 1");
		Assert.Equal(450f, scoreHandler.playerMaxSpeed);
		Assert.Single(All("speed1"));
		Assert.Empty(All("speed2"));
		Assert.Empty(All("turning1"));
		Run("axis Vertical 1", "frames 50", "axis Vertical 0", "frames 1");
		Vector3 ship = Find("Player").transform.position;
		Vector3 camera = Find("Main Camera").transform.position;
		Assert.True(ship.z > 4);
		Assert.Equal(0f, ship.x, 3);
		Assert.Equal(20f, camera.y, 3);
		// The camera holds 20 above the ship and trails it by at most 0.5 in z one frame after
		// thrust stops.
		Assert.InRange(camera.z, ship.z - 0.5f, ship.z);
		Run("axis Horizontal 1", "frames 10");
		// A forward x of 0.2 to 0.3 means the ship turned about 12 to 17 degrees in those 10
		// frames.
		Assert.InRange((Find("Player").transform.rotation * Vector3.forward).x, 0.2f, 0.3f);
	}

	[Fact]
	public void Shooting_Fire1FiresAtTheMissileSpeedCountsAndSounds() {
		Save();
		Load("survival");
		Run("axis Fire1 1", "frames 1");
		Assert.Single(All("bullet(Clone)"));
		Assert.Equal(10f, Get<Rigidbody>("bullet(Clone)").velocity.z, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("statBulletsFired"));
		Assert.Contains("sound: shot from gunCenter", Output);
	}

	[Fact]
	public void Guns_FireOnlyForTheirWeaponTypeAndReloadBlocksTheNextShot() {
		Save();
		PlayerPrefs.SetFloat("playerWeaponType", 1);
		Load("survival");
		Run("axis Fire1 1", "frames 1");
		// Weapon type 1 fires a pair at x -0.5 and 0.5 and no centre shot; the second pair comes
		// after frame 41 of holding Fire1 and by frame 56.
		Assert.Equal(new[] { -0.5f, 0.5f }, All("bullet(Clone)").Select(b => b.transform.position.x).OrderBy(x => x));
		Run("frames 40");
		Assert.Equal(2, All("bullet(Clone)").Count);
		Run("frames 15");
		Assert.Equal(4, All("bullet(Clone)").Count);
	}

	[Fact]
	public void Asteroids_SpawnWithSizeAndPushThenLeaveTheirDropAndCountInPlay() {
		Save();
		Load("survival");
		Seconds(7.1f);
		GameObject asteroid = Find("asteroid(Clone)");
		Assert.InRange(asteroid.transform.localScale.x, 1, 4);
		Assert.Equal(asteroid.transform.localScale.x, asteroid.transform.localScale.z);
		Assert.InRange(asteroid.GetComponent<Rigidbody>().velocity.x, -12, -6);
		Assert.Equal(-6f, Get<Rigidbody>("trailAsteroid(Clone)").velocity.z, 3);
		int dust = All("dust(Clone)").Count;
		// Zeroing both timers makes the asteroid and the rock go on the next frame; the dust count
		// rises by 2 and the faced count becomes 1.
		asteroid.GetComponent<inGameAsteroidScript>().timer = 0;
		Get<asteroidScript>("rock(Clone)").timer = 0;
		Run("frames 1");
		Assert.False(asteroid);
		Assert.Equal(dust + 2, All("dust(Clone)").Count);
		Assert.Equal(1, PlayerPrefs.GetInt("statAsteroidsFaced"));
	}

	[Fact]
	public void TrailAsteroid_BrokenBelowZeroHealthScattersTenCredits() {
		Save();
		Load("survival");
		Get<moneySpawner>("moneySpawner").currentTimer = 1000;
		Seconds(5.1f);
		Run("hit trailAsteroid(Clone) endPortal 50", "frames 1");
		Assert.Empty(All("credit(Clone)"));
		Vector3 at = Find("trailAsteroid(Clone)").transform.position;
		// 50 damage leaves it whole and one more breaks it, scattering 10 credits within 1.2 of
		// where it stood.
		Run("hit trailAsteroid(Clone) endPortal 1", "frames 1");
		Assert.Equal(10, All("credit(Clone)").Count);
		Assert.All(All("credit(Clone)"), credit => Assert.InRange(Vector3.Distance(credit.transform.position, at), 0, 1.2f));
	}

	[Fact]
	public void Pickups_AreSpawnedAndThePlayerCollectsCreditsAndSlowMotion() {
		moneySpawner spawner = SpawnPickups();
		spawner.currentTimer = 1000;
		Assert.InRange(Vector3.Distance(Find("credit(Clone)").transform.position, spawner.transform.position), 0, 15);
		GameObject slow = Find("slowMotion(Clone)");
		Run("hit Player credit(Clone) 1", "frames 3");
		int gained = PlayerPrefs.GetInt("playerMoney") - 1000;
		Assert.InRange(gained, 10, 14);
		Assert.Equal(gained, PlayerPrefs.GetInt("statPlayerTotalMoneyCollected"));
		Assert.Equal(gained.ToString(), Get<TextMesh>("floatingText(Clone)").text);
		// The coin sound plays once across three frames, and the gain of 10 to 14 shows alike in
		// the money, the collected stat and the floating text.
		Assert.Single(Output.Split('\n'), line => line.StartsWith("sound: coin"));
		Run("hit Player slowMotion(Clone) 1", "frames 1");
		Assert.Equal(0.5f, Time.timeScale);
		Seconds(6.1f);
		// Slow motion halves timeScale and restores it within 305 frames, removing the pickup.
		Assert.Equal(1f, Time.timeScale);
		Assert.False(slow);
	}

	[Fact]
	public void Pickups_CountOnlyThePlayerAndSlowMotionDoesNotStack() {
		moneySpawner spawner = SpawnPickups();
		spawner.currentTimer = -1;
		Run("frames 1");
		spawner.currentTimer = 1000;
		Run("hit credit(Clone) endPortal 1", "hit slowMotion(Clone) endPortal 1", "frames 1");
		Assert.Equal(1000, PlayerPrefs.GetInt("playerMoney"));
		Assert.Equal(1f, Time.timeScale);
		GameObject first = All("slowMotion(Clone)")[0];
		GameObject second = All("slowMotion(Clone)")[1];
		Host.Hit(Find("Player"), first, 1);
		Host.Hit(Find("Player"), second, 1);
		Seconds(6.1f);
		Assert.False(first);
		// Both pickups are touched before any frame runs; only the first is used up and timeScale
		// is back to 1 after 305 frames, so the second did not extend the slow motion.
		Assert.True(second);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Damage_CostsAQuarterOfTheSpeedSmokesThenKillsAndCountsTheAttempt() {
		Save();
		Load("survival");
		Seconds(7.1f);
		Run("hit Player rock(Clone) 8", "frames 1");
		Assert.True(Get<ParticleEmitter>("Player").enabled);
		// Reading a hit's cost as a quarter of its value: 8 costs 2 of the saved health 3 and
		// starts smoke, and 6 costs 1.5 more, below zero, so the Player dies.
		Run("hit Player rock(Clone) 6", "frames 2");
		Assert.Empty(All("Player"));
		Assert.Single(All("explosion(Clone)"));
		Assert.True(Get<cameraFade>("Main Camera").alpha > 0);
		Assert.Equal(7, PlayerPrefs.GetInt("statTotalSecondsPlaying"));
		// The 359 frames run, about 7.2 seconds, are stored as 7 in both stats.
		Assert.Equal(7, PlayerPrefs.GetInt("statBestTimeAlive"));
		Seconds(2.4f);
		Assert.Equal("survival", Scene);
		Seconds(0.2f);
		Assert.Equal("upgrades", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("playerAttemptsTaken"));
	}

	[Fact]
	public void Damage_NoneAtSpeedTwoOrLessAndHealthExactlyZeroStillLives() {
		Save();
		Load("survival");
		Seconds(7.1f);
		for (int i = 0; i < 10; i++) {
			Run("hit Player rock(Clone) 2");
		}
		Run("frames 1");
		Assert.False(Get<ParticleEmitter>("Player").enabled);
		// Ten hits of 2 do no damage; 12 costs exactly 3, leaving health 0 and the Player alive,
		// and 2.1 costs 0.525, below zero.
		Run("hit Player rock(Clone) 12", "frames 2");
		Assert.Single(All("Player"));
		Run("hit Player rock(Clone) 2.1", "frames 2");
		Assert.Empty(All("Player"));
	}

	[Fact]
	public void LevelEnd_EnteringEndPortalMarksTheLevelComplete() {
		Save();
		Load("survival");
		Run("enter Player endPortal");
		Assert.Equal(1, Get<scoreHandler>("scoreHandler").currentLevelComplete);
	}

	[Fact]
	public void ScoreHandler_LoadsTheSaveOnAwakeAndSaveDataWritesItBack() {
		Save();
		PlayerPrefs.SetFloat("playerMaxHealth", 5.9f);
		PlayerPrefs.SetInt("playerMoney", 321);
		Load("survival");
		// The saved 5.9 reads back as 5 and is written back as 5, and the saveData flag returns to
		// 0 after one frame writes the save.
		Assert.Equal(5, scoreHandler.playerMaxHealth);
		Assert.Equal(321, scoreHandler.playerMoney);
		scoreHandler.playerMoney = 777;
		scoreHandler.saveData = 1;
		Run("frames 1");
		Assert.Equal(777, PlayerPrefs.GetInt("playerMoney"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("playerMaxHealth"));
		Assert.Equal(0, scoreHandler.saveData);
	}
}
