/*
 * Plays the upgrades scene: a Fire1 press spawns a click object that is then hit against a
 * station, which buys one tier if the saved money allows, lights that tier's lamp and saves the
 * new level.
 */
using UnityEngine;
using Xunit;

public class UpgradesTests : GameTest {
	static Light Lamp(string station, int tier) {
		return Find(station).transform.Find("light" + tier).light;
	}

	// Presses Fire1, which spawns the click object under the mouse, then hits the station with it.
	void PressOn(string station) {
		Run("axis Fire1 1", "frames 1", "hit " + station + " click(Clone) 1");
	}

	void Release() {
		Run("axis Fire1 0", "frames 1");
	}

	[Fact]
	public void Station_AHitBuysTheNextTierLightsItsLampAndShowsPrices() {
		Save();
		Load("upgrades");
		Run("mouse 244 378", "axis Fire1 1", "frames 1");
		Assert.Equal(3f, Find("click(Clone)").transform.position.z, 1);
		Run("hit speed click(Clone) 1");
		Release();
		Run("gui");
		Assert.Equal(Color.green, Lamp("speed", 1).color);
		Assert.NotEqual(Color.green, Lamp("speed", 2).color);
		Assert.Equal(500, PlayerPrefs.GetInt("playerMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("playerSpeedLevel"));
		// One tier costs 500 of the 1000 and raises the saved max speed from 375 to 450.
		Assert.Equal(450f, PlayerPrefs.GetFloat("playerMaxSpeed"));
		Assert.Contains("sound: click from speed", Output);
		// The next price, 1500, is drawn at x 244 and the money at (10, 10).
		Assert.Contains("gui label \"1500\" at (x:244", Output);
		Assert.Contains("gui label \"500\" at (x:10, y:10", Output);
		Load("upgrades");
		Assert.Equal(Color.green, Lamp("speed", 1).color);
	}

	[Fact]
	public void Station_BuysOneTierAPressCountsOnlyTierThreeAndRefusesWhatTheMoneyLacks() {
		Save();
		PlayerPrefs.SetInt("playerMoney", 6000);
		Load("upgrades");
		PressOn("speed");
		// A second hit during the same press buys nothing.
		Run("hit speed click(Clone) 1");
		Assert.Equal(1, PlayerPrefs.GetInt("playerSpeedLevel"));
		Assert.Equal(5500, PlayerPrefs.GetInt("playerMoney"));
		Release();
		PressOn("speed");
		Release();
		Assert.Equal(2, PlayerPrefs.GetInt("playerSpeedLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("completedUpgradeNumber"));
		PressOn("speed");
		Release();
		Assert.Equal(3, PlayerPrefs.GetInt("playerSpeedLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("completedUpgradeNumber"));
		// From 6000, tier 1 costs 500 and tiers 2 and 3 take the remaining 5500, leaving nothing
		// for turning.
		Assert.Equal(0, PlayerPrefs.GetInt("playerMoney"));
		PressOn("turning");
		Release();
		Assert.Equal(0, PlayerPrefs.GetInt("playerTurningLevel"));
		Assert.NotEqual(Color.green, Lamp("turning", 1).color);
	}
}
