/*
 * Plays the menu and the scene buttons: the portal sign-in through page evals and send callbacks,
 * the menu ship firing missiles at its target, the new and load game buttons that a missile hit
 * triggers, and the camera fade that delays each load by about three seconds.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	// Holds Fire1 until the menu ship's first missile is out.
	void FireMissile() {
		// No missile exists after 49 frames of Fire1 and one does after 53, as the cooldown test
		// below shows.
		Run("axis Fire1 1", "frames 53", "axis Fire1 0");
	}

	[Fact]
	public void PortalSignIn_AsksThePageAndKeepsThePlayerThroughLoads() {
		Game.Start();
		Assert.Contains("page eval: kongregate.services.addEventListener('login'", Output);
		// The sent argument holds user id, name and token separated by bars, read back below as
		// 42, pilot and t0k.
		Run("frames 1", "send MyUnityObject OnKongregateAPILoaded 42|pilot|t0k");
		Assert.Contains("kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded')", Output);
		Host.LoadLevel("controls");
		kongInitialisation portal = Get<kongInitialisation>("MyUnityObject");
		Assert.True(portal.isKongregate);
		Assert.Equal(42, portal.userId);
		Assert.Equal("pilot", portal.username);
		Assert.Equal("t0k", portal.gameAuthToken);
	}

	[Fact]
	public void SignIn_FromTheLoginListenerKeepsIsKongregate() {
		Game.Start();
		Run("send MyUnityObject OnKongregateUserSignedIn 7|ace|k1");
		kongInitialisation portal = Get<kongInitialisation>("MyUnityObject");
		Assert.False(portal.isKongregate);
		Assert.Equal(7, portal.userId);
		Assert.Equal("ace", portal.username);
	}

	[Fact]
	public void NewGame_AfterTheFadeWipesTheSaveWritesTheStartAndLoadsControls() {
		Game.Start();
		PlayerPrefs.SetInt("statBulletsFired", 9);
		PlayerPrefs.SetInt("oldKey", 1);
		FireMissile();
		Run("hit newGame missile(Clone) 5");
		Seconds(2.9f);
		Assert.Equal("Menu", Scene);
		Seconds(0.2f);
		Assert.Equal("controls", Scene);
		Assert.Equal(1000, PlayerPrefs.GetInt("playerMoney"));
		Assert.Equal(375f, PlayerPrefs.GetFloat("playerMaxSpeed"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("playerMaxHealth"));
		Assert.Equal(1, PlayerPrefs.GetInt("saveExists"));
		// The old stat reset to 0 and the extra key gone show the old save was cleared before the
		// start values were written.
		Assert.Equal(0, PlayerPrefs.GetInt("statBulletsFired"));
		Assert.False(PlayerPrefs.HasKey("oldKey"));
	}

	[Fact]
	public void LoadGame_WithASaveFadesAndLoadsUpgrades() {
		Save();
		Game.Start();
		FireMissile();
		Run("hit loadGame missile(Clone) 5");
		Seconds(3.1f);
		Assert.Equal("upgrades", Scene);
		Assert.Equal(1000, PlayerPrefs.GetInt("playerMoney"));
	}

	[Fact]
	public void LoadGame_WithNoSaveDoesNothing() {
		Game.Start();
		FireMissile();
		Run("hit loadGame missile(Clone) 5");
		Seconds(4);
		Assert.Equal("Menu", Scene);
		// Without a save the hit starts no fade, so alpha stays 0 and the scene stays Menu after
		// 200 frames.
		Assert.Equal(0f, Get<cameraFade>("Main Camera").alpha);
	}

	[Fact]
	public void MenuShip_FiresAtTheTargetWithACooldownAndAHitLoadsControls() {
		Game.Start();
		Run("axis Fire1 1", "frames 49");
		Assert.Empty(All("missile(Clone)"));
		Run("frames 4");
		Assert.Single(All("missile(Clone)"));
		Assert.True(Get<Rigidbody>("missile(Clone)").velocity.z > 9);
		Run("frames 40");
		Assert.Single(All("missile(Clone)"));
		Run("frames 20");
		// The first missile appears within frames 50 to 53 of holding Fire1 and the second within
		// frames 94 to 113, so the cooldown is roughly 41 to 63 frames.
		Assert.Equal(2, All("missile(Clone)").Count);
		Run("axis Fire1 0", "hit menuAsteroid missile(Clone) 5", "frames 1");
		Assert.Equal("controls", Scene);
	}

	[Theory]
	[InlineData("controls", "continue", "upgrades")]
	[InlineData("upgrades", "continue", "survival")]
	[InlineData("winScreen", "menuButton", "Menu")]
	public void SceneButton_AHitFadesAndLoadsTheNextSceneAfterThreeSeconds(string scene, string button, string next) {
		Load(scene);
		Run("axis Fire1 1", "frames 1", "axis Fire1 0", "hit " + button + " click(Clone) 1", "frames 1");
		Assert.True(Get<cameraFade>("Main Camera").alpha > 0);
		Seconds(2.9f);
		Assert.Equal(scene, Scene);
		Seconds(0.2f);
		Assert.Equal(next, Scene);
	}

	[Fact]
	public void CameraFade_DarkensTheWholeScreenToBlackOverThreeSeconds() {
		Game.Start();
		Find("Main Camera").SendMessage("fadeOut");
		Seconds(1.5f);
		Assert.InRange(Get<cameraFade>("Main Camera").alpha, 0.49f, 0.51f);
		Seconds(1.6f);
		Run("gui");
		// Half of the three-second fade gives alpha near 0.5; after 3.1 s alpha stops at 1 and the
		// gui pass draws the fade texture over the whole 800 by 600 screen in opaque black.
		Assert.Equal(1f, Get<cameraFade>("Main Camera").alpha);
		Assert.Contains("gui texture fade at (x:0, y:0, width:800, height:600) RGBA(0.000, 0.000, 0.000, 1.000)", Output);
	}
}
