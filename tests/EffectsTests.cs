/*
 * Checks small per-frame effect scripts by playing scenes through GameTest's commands: the menu
 * asteroid's pinning and spin, the menu ship's aim, missile lifetime and the play-time stat, the
 * loading screen and clicks, then pickup spin, asteroids kept on y = 0 and dust.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest {
	[Fact]
	public void MenuEffects_TurnPinAimCountTimeAndExpire() {
		Game.Start();
		Transform target = Find("menuAsteroid").transform;
		target.position = new Vector3(5, 0, 3);
		Run("frames 1");
		Assert.Equal(10f, target.position.z);
		Assert.Equal(5f, target.position.x);
		Assert.NotEqual(Quaternion.identity, target.rotation);
		Vector3 aim = Find("menuShip").transform.rotation * Vector3.forward;
		Assert.Equal(0.316f, aim.x, 3);
		Assert.Equal(0.949f, aim.z, 3);
		Run("axis Fire1 1", "frames 53", "axis Fire1 0");
		GameObject missile = Find("missile(Clone)");
		// Seconds(4.9) runs 245 frames at 0.02 s; the missile survives those and is gone 10 frames
		// later, so it lasts about 5 seconds.
		Seconds(4.9f);
		Assert.True(missile);
		Seconds(0.2f);
		Assert.False(missile);
		// The frames this test runs total 309, about 6.18 seconds at 0.02 s each, and the stat
		// holds 6.
		Assert.Equal(6, PlayerPrefs.GetInt("statNumberOfSecondsPlaying"));
	}

	[Fact]
	public void SceneEffects_LoadingScreenClosesAndClicksGoOnContact() {
		Load("controls");
		Seconds(0.9f);
		Assert.Single(All("loadingScreen"));
		Seconds(0.2f);
		Assert.Empty(All("loadingScreen"));
		Run("axis Fire1 1", "frames 1", "hit continue click(Clone) 1", "frames 1");
		Assert.Empty(All("click(Clone)"));
	}

	[Fact]
	public void SurvivalEffects_PickupsSpinAsteroidsStayOnThePlaneAndDustSparks() {
		Save();
		Load("survival");
		Get<moneySpawner>("moneySpawner").goldThreshold = 2;
		Get<moneySpawner>("moneySpawner").currentTimer = -1;
		Get<asteroidSpawner>("asteroidSpawner").currentTimer = -1;
		Seconds(5.1f);
		Run("hit trailAsteroid(Clone) endPortal 60", "frames 1");
		Quaternion turned = Find("credit(Clone)").transform.rotation;
		Find("asteroid(Clone)").transform.position = new Vector3(20, 4, 0);
		Seconds(1.1f);
		Assert.NotEqual(turned, Find("credit(Clone)").transform.rotation);
		Assert.Equal(0f, Find("asteroid(Clone)").transform.position.y);
		Assert.True(Get<ParticleEmitter>("dust(Clone)").particleCount >= 2);
	}
}
