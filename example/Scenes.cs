/*
 * The five scenes, built in code when each loads: their objects and prefabs, with the inspector
 * values that make each script's job show. Art, textures and sound clips are blank placeholders
 * that carry only a name.
 */
using System;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// LoadLevel finds builders by exactly these keys, so case matters: Menu is capitalised and the
	/// other four are not.
	/// </summary>
	public static void Register() {
		Host.scenes["Menu"] = Menu;
		Host.scenes["controls"] = Controls;
		Host.scenes["upgrades"] = Upgrades;
		Host.scenes["survival"] = Survival;
		Host.scenes["winScreen"] = WinScreen;
	}

	static void Menu() {
		Console.WriteLine("scene: Menu");
		MainCamera();
		GameObject page = Make("MyUnityObject", 0, 0, 0);
		page.AddComponent<kongInitialisation>();
		page.AddComponent<totalTimePlayed>();
		Solid("newGame", -5, 0).AddComponent<mainMenuNewGame>();
		Solid("loadGame", 5, 0).AddComponent<mainMenuLoadGame>();
		// The missile template is made first so the ship's selection can hold its transform; as a
		// Shot it leaves the live objects and each copy lasts 5 seconds.
		GameObject missile = Shot("missile", 5);
		GameObject target = Solid("menuAsteroid", 0, 10);
		target.AddComponent<menuAsteroid>();
		target.AddComponent<rotateByVector>().rotationPerSec = new Vector3(10, 20, 0);
		target.AddComponent<fixZAxis>().fixHeight = 10;
		// The ship is made with Make, not Solid, so it has no collider and the hit command rejects
		// it.
		GameObject ship = Make("menuShip", 0, 0, -5);
		menuSelection selection = ship.AddComponent<menuSelection>();
		selection.missile = missile.transform;
		selection.missileSpeed = 500;
		ship.AddComponent<lookAtTarget>().target = target.transform;
	}

	static void Controls() {
		Console.WriteLine("scene: controls");
		MainCamera();
		Solid("continue", 0, -5).AddComponent<continueFromControls>();
		Cursor();
		GameObject loading = Make("loadingScreen", 0, 10, 0);
		// With length 1, Animation.IsPlaying stays true for one second of Time.time after Play.
		loading.AddComponent<Animation>().length = 1;
		loading.AddComponent<loadingScreenStart>();
	}

	static void Upgrades() {
		Console.WriteLine("scene: upgrades");
		MainCamera();
		// Tiers are cost then value, three times: speed costs 500 for 450, 1500 for 525 and 4000
		// for 600.
		Station<upgradeSpeed>("speed", -6, 3, 500, 450, 1500, 525, 4000, 600);
		Station<upgradeTurning>("turning", 0, 3, 400, 100, 1200, 125, 3000, 150);
		Station<upgradeWeapon>("weapon", 6, 3, 800, 1, 2500, 2, 6000, 3);
		Station<upgradeMissileSpeed>("missileSpeed", -6, -3, 300, 650, 1000, 800, 2500, 1000);
		Station<upgradeFireRate>("fireRate", 0, -3, 600, 0.8f, 1800, 0.6f, 4000, 0.4f);
		Station<upgradeDefense>("defense", 6, -3, 700, 5, 2000, 8, 5000, 12);
		Cursor().AddComponent<upgradeButton>();
		GameObject credits = Make("credits", 0, 0, 8);
		credits.AddComponent<creditsDisplay>().rectLocation = new Rect(10, 10, 200, 20);
		credits.AddComponent<itemPriceDisplay>().location = new Rect(10, 30, 200, 20);
		Solid("continue", 0, -8).AddComponent<continueButton>();
	}

	// A station with its lamps light1 to light3 and the costs and values of its three tiers.
	static void Station<T>(string name, float x, float z, params float[] tiers) where T : MonoBehaviour, new() {
		GameObject station = Solid(name, x, z);
		station.AddComponent<AudioSource>();
		for (int i = 1; i <= 3; i++) {
			// Lamps sit one unit behind the station at x offsets -1, 0 and 1, so the speed station
			// at (-6, 3) has them at x -7, -6 and -5, z 2.
			Child(station, "light" + i, i - 2, -1).AddComponent<Light>();
		}
		// dynamic resolves the field names at run time, so a T that lacks one of them fails with a
		// RuntimeBinderException when the scene loads, not at compile time.
		dynamic upgrade = station.AddComponent<T>();
		// tiers needs six values; fewer throw IndexOutOfRangeException.
		upgrade.firstCost = tiers[0];
		upgrade.firstValue = tiers[1];
		upgrade.secondCost = tiers[2];
		upgrade.secondValue = tiers[3];
		upgrade.thirdCost = tiers[4];
		upgrade.thirdValue = tiers[5];
		upgrade.clickNoise = Named(new AudioClip(), "click");
		// The GUI rect comes from the ground position at 26 pixels per unit, with z rising upward
		// on screen: the speed station at (-6, 3) gets Rect(244, 222, 60, 20).
		upgrade.rectLocation = new Rect(400 + x * 26, 300 - z * 26, 60, 20);
	}

	static void Survival() {
		Console.WriteLine("scene: survival");
		// Survival makes its camera later, after the player, so the camera's follow script can
		// point at the player's transform.
		Make("scoreHandler", 0, 0, 0).AddComponent<scoreHandler>();
		GameObject gameTimer = Make("gameTimer", 0, 0, 0);
		gameTimer.AddComponent<timePlayed>();

		GameObject explosion = Make("explosion", 0, 0, 0);
		explosion.AddComponent<AudioSource>().clip = Named(new AudioClip(), "explosion");
		explosion.AddComponent<playSound>();
		explosion.AddComponent<shipDead>();
		// MakePrefab comes after every component is added: the whole tree leaves the live list, so
		// the template gets no Update and Find cannot see it.
		Host.MakePrefab(explosion);
		GameObject bullet = Shot("bullet", 3);
		GameObject exhaust = Make("exhaust", 0, 0, 0);
		exhaust.AddComponent<destroyOnTimer>().seconds = 0.5f;
		Host.MakePrefab(exhaust);

		GameObject player = Body("Player");
		player.AddComponent<ParticleEmitter>();
		shipGeneralControl control = player.AddComponent<shipGeneralControl>();
		control.deathObject = explosion.transform;
		control.gameTimerObject = gameTimer.transform;
		control.smokeResetTimer = 1;
		control.healthBar = Named(new Texture2D(), "healthBar");
		player.AddComponent<endPortalScript>();
		// Twelve children, speed1 to defense3, sit at the player's position and carry only a
		// Transform.
		foreach (string piece in new[] { "speed", "turning", "weptype", "defense" }) {
			for (int i = 1; i <= 3; i++) {
				Child(player, piece + i, 0, 0);
			}
		}
		// The four ints fill shootOnZero to shootOnThree in order; only gunCenter gets an
		// AudioSource, matching its playSound of 1.
		Gun(player, "gunCenter", 0, 1, bullet, 1, 0, 1, 1).AddComponent<AudioSource>();
		Gun(player, "gunLeft", -0.5f, 0.5f, bullet, 0, 1, 1, 1);
		Gun(player, "gunRight", 0.5f, 0.5f, bullet, 0, 1, 1, 1);
		Gun(player, "gunRear", 0, -1, bullet, 0, 0, 0, 1).transform.Rotate(new Vector3(0, 180, 0));
		// The engine child, one unit behind the player, holds the exhaust template, and each copy
		// of it lasts half a second.
		Child(player, "engine", 0, -1).AddComponent<particleShooter>().particle = exhaust.transform;

		GameObject camera = MainCamera();
		camera.AddComponent<cameraFollowXZ>().followThis = player.transform;

		GameObject dust = Make("dust", 0, 0, 0);
		dust.AddComponent<ParticleEmitter>();
		randomParticleEmit sparks = dust.AddComponent<randomParticleEmit>();
		sparks.initialTimer = 0.2f;
		sparks.randomAdded = 0.3f;
		dust.AddComponent<destroyOnTimer>().seconds = 2;
		Host.MakePrefab(dust);
		GameObject coinNoise = Make("coinNoise", 0, 0, 0);
		coinNoise.AddComponent<AudioSource>().clip = Named(new AudioClip(), "coin");
		coinNoise.AddComponent<playSound>();
		coinNoise.AddComponent<destroyOnTimer>().seconds = 1;
		Host.MakePrefab(coinNoise);
		GameObject floatingText = Make("floatingText", 0, 0, 0);
		floatingText.AddComponent<TextMesh>();
		floatingText.AddComponent<destroyOnTimer>().seconds = 1;
		Host.MakePrefab(floatingText);
		// Credits use a minimum of 10 with 5 added, and gold credits 100 with 50; both share the
		// coin sound and floating-text templates.
		GameObject credit = Pickup("credit", 10, 5, coinNoise, floatingText);
		GameObject goldCredit = Pickup("goldCredit", 100, 50, coinNoise, floatingText);
		GameObject slowMotion = Solid("slowMotion", 0, 0);
		slowMotion.AddComponent<ParticleEmitter>();
		slowMotionPickup slow = slowMotion.AddComponent<slowMotionPickup>();
		slow.slowMoTime = 3;
		// The player is live, not a template: Instantiate leaves references outside the copied
		// tree as they are, so each copy still points at this player.
		slow.other = player.transform;
		Host.MakePrefab(slowMotion);

		// Every asteroid kind is a body tagged damagesPlayer that Asteroid turns into a template.
		GameObject asteroid = Asteroid("asteroid");
		asteroid.AddComponent<inGameAsteroidScript>().dropItem = dust.transform;
		asteroid.AddComponent<FixYAxis>();
		GameObject trailAsteroid = Asteroid("trailAsteroid");
		AsteroidTrailScript trail = trailAsteroid.AddComponent<AsteroidTrailScript>();
		trail.dropItem = dust.transform;
		trail.moneyDrop = credit.transform;
		GameObject rock = Asteroid("rock");
		rock.AddComponent<asteroidScript>().dropItem = dust.transform;

		GameObject spawner = Make("asteroidSpawner", 40, 0, 0);
		spawner.transform.Rotate(new Vector3(0, -90, 0));
		asteroidSpawner spawns = spawner.AddComponent<asteroidSpawner>();
		spawns.asteroid = asteroid.transform;
		spawns.timer = 3;
		spawns.asteroidSize = 1;
		spawns.asteroidSizeAdded = 3;
		spawns.asteroidForce = 300;
		spawns.asteroidForceAdded = 300;
		// Each cannon's direction points from its position toward the origin: (0, 0, -300) from z
		// 40 and (300, 0, 0) from x -40.
		Cannon("asteroidCannon", 0, 40, trailAsteroid, 5, new Vector3(0, 0, -300));
		Cannon("rockCannon", -40, 0, rock, 7, new Vector3(300, 0, 0));

		moneySpawner money = Make("moneySpawner", 0, 0, 0).AddComponent<moneySpawner>();
		money.moneyObject = credit.transform;
		money.goldMoneyObject = goldCredit.transform;
		money.slowMoObject = slowMotion.transform;
		money.placementRadius = 15;
		GameObject winPortal = Solid("winPortal", 0, 0);
		winPortal.AddComponent<gameWinPortal>();
		Host.MakePrefab(winPortal);
		Make("gameWin", 0, 0, 0).AddComponent<gameWin>().endingPortal = winPortal.transform;
		// A live endPortal at z 30, with a collider and no script.
		Solid("endPortal", 0, 30);
	}

	static GameObject Gun(GameObject player, string name, float x, float z, GameObject bullet, params int[] types) {
		GameObject gun = Child(player, name, x, z);
		shoot shooter = gun.AddComponent<shoot>();
		shooter.projectile = bullet.transform;
		shooter.shootOnZero = types[0];
		shooter.shootOnOne = types[1];
		shooter.shootOnTwo = types[2];
		shooter.shootOnThree = types[3];
		shooter.playSound = name == "gunCenter" ? 1 : 0;
		shooter.shootNoise = Named(new AudioClip(), "shot");
		return gun;
	}

	static GameObject Pickup(string name, int minimum, int added, GameObject noise, GameObject text) {
		GameObject pickup = Solid(name, 0, 0);
		moneyPickup money = pickup.AddComponent<moneyPickup>();
		money.moneyMinimum = minimum;
		money.moneyAdded = added;
		money.noiseMaker = noise.transform;
		// The text reference is the floatingText template's own TextMesh; it lies outside the
		// pickup's tree, so copies of the pickup keep pointing at the template.
		money.textObject = text.GetComponent<TextMesh>();
		pickup.AddComponent<rotateObject>().rotSpeed = 90;
		Host.MakePrefab(pickup);
		return pickup;
	}

	static GameObject Asteroid(string name) {
		GameObject asteroid = Body(name);
		asteroid.tag = "damagesPlayer";
		Host.MakePrefab(asteroid);
		return asteroid;
	}

	static void Cannon(string name, float x, float z, GameObject asteroid, float timer, Vector3 direction) {
		fireAsteroid cannon = Make(name, x, 0, z).AddComponent<fireAsteroid>();
		cannon.asteroid = asteroid.transform;
		cannon.timer = timer;
		cannon.fireDirection = direction;
	}

	static void WinScreen() {
		Console.WriteLine("scene: winScreen");
		MainCamera();
		// Stat rows run down z from 4 to -6 in steps of 2.
		Stat<finalStatsCreditsCollected>("creditsCollected", 4);
		Stat<finalStatsLongestFlying>("longestFlying", 2);
		Stat<finalStatsTotalFlying>("totalFlying", 0);
		Stat<finalStatsBulletsFired>("bulletsFired", -2);
		Stat<finalStatsAsteroidsAvoided>("asteroidsAvoided", -4);
		Stat<finalStatsAttempts>("attempts", -6);
		Make("statistics", 0, 0, 0).AddComponent<statisticsSubmission>();
		Solid("menuButton", 0, -9).AddComponent<mainMenuButton>();
		Cursor();
	}

	// A click spawns a click object on the ground under the mouse, to hit the buttons with.
	static GameObject Cursor() {
		GameObject cursor = Make("cursor", 0, 0, 0);
		cursor.AddComponent<upgradesRaycast>().raycastHitObject = Shot("click", 2).transform;
		return cursor;
	}

	// A prefab that goes on its first contact, or after its seconds.
	static GameObject Shot(string name, float seconds) {
		GameObject shot = Body(name);
		// Body gives the shot a collider and a Rigidbody at the origin.
		shot.AddComponent<destroyOnCollide>();
		shot.AddComponent<destroyOnTimer>().seconds = seconds;
		Host.MakePrefab(shot);
		return shot;
	}

	static void Stat<T>(string name, float z) where T : MonoBehaviour, new() {
		GameObject stat = Make(name, 0, 0, z);
		stat.AddComponent<TextMesh>();
		stat.AddComponent<T>();
	}

	static GameObject MainCamera() {
		GameObject camera = Make("Main Camera", 0, 20, 0);
		// Camera.main looks for this tag, and each scene builds its own camera because LoadLevel
		// destroys the previous one.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<cameraFade>().fadeTexture = Named(new Texture2D(), "fade");
		return camera;
	}

	static GameObject Make(string name, float x, float y, float z) {
		// A new GameObject joins the live list at once, gets a Transform as its first component
		// and is woken when LoadLevel finishes.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	// Placed at x and z beside its parent.
	static GameObject Child(GameObject parent, string name, float x, float z) {
		// Offsets add to the parent's x and z, but y is always 0 whatever the parent's height; the
		// parent setter then keeps this world position.
		GameObject go = Make(name, parent.transform.position.x + x, 0, parent.transform.position.z + z);
		go.transform.parent = parent.transform;
		return go;
	}

	// On the ground plane, with a collider.
	static GameObject Solid(string name, float x, float z) {
		// Host.Hit needs a collider on both objects and Host.Enter needs one on the second, so
		// only objects made by Solid or Body can take part.
		GameObject go = Make(name, x, 0, z);
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject Body(string name) {
		GameObject go = Solid(name, 0, 0);
		go.AddComponent<Rigidbody>();
		return go;
	}

	static T Named<T>(T asset, string name) where T : UnityEngine.Object {
		// Placeholder assets carry only this name, which sound output and Show print.
		asset.name = name;
		return asset;
	}
}
