/*
 * Covers the end of the game: the win portal that appears in survival once enough upgrades and
 * credits are saved, the win screen loading after the portal is hit, the win screen's statistics
 * text, and the submission of those figures to the page before the save is wiped.
 */
using UnityEngine;
using Xunit;

public class EndTests : GameTest {
	/// <summary>
	/// Each figure differs, so a text that shows another key's value fails.
	/// </summary>
	static void SaveStats() {
		PlayerPrefs.SetInt("statPlayerTotalMoneyCollected", 4200);
		PlayerPrefs.SetInt("statBestTimeAlive", 61);
		PlayerPrefs.SetInt("statTotalSecondsPlaying", 300);
		PlayerPrefs.SetInt("statBulletsFired", 250);
		PlayerPrefs.SetInt("statAsteroidsFaced", 11);
		PlayerPrefs.SetInt("playerAttemptsTaken", 3);
	}

	[Fact]
	public void Winning_BringsOnePortalNearTheOriginAndItsHitLoadsTheWinScreen() {
		Save();
		PlayerPrefs.SetInt("completedUpgradeNumber", 6);
		PlayerPrefs.SetInt("playerMoney", 100001);
		Load("survival");
		Vector3 portal = Find("winPortal(Clone)").transform.position;
		Vector3 marker = Find("gameWin").transform.position;
		Assert.Equal(0f, portal.y);
		Assert.InRange(Vector3.Distance(portal, new Vector3(0, 0, 0)), 0, 10);
		Assert.Equal(portal.x, marker.x);
		Assert.Equal(portal.z, marker.z);
		Run("hit winPortal(Clone) Player 1");
		// Seconds(2.9) is 145 frames and Seconds(0.2) 10 more, so the win screen loads roughly 3
		// seconds after the hit.
		Seconds(2.9f);
		Assert.Equal("survival", Scene);
		Seconds(0.2f);
		Assert.Equal("winScreen", Scene);
	}

	[Fact]
	public void Winning_NeedsSixUpgradesAndOver100000CreditsAndMakesOnePortal() {
		Save();
		PlayerPrefs.SetInt("completedUpgradeNumber", 6);
		PlayerPrefs.SetInt("playerMoney", 100000);
		Load("survival");
		// Loading with exactly 100000 credits made no portal; now the credits are enough but the
		// upgrades are one short, so two frames still make none.
		PlayerPrefs.SetInt("completedUpgradeNumber", 5);
		PlayerPrefs.SetInt("playerMoney", 200000);
		Run("frames 2");
		Assert.Empty(All("winPortal(Clone)"));
		PlayerPrefs.SetInt("completedUpgradeNumber", 6);
		Run("frames 50");
		Assert.Single(All("winPortal(Clone)"));
	}

	[Fact]
	public void FinalStats_EachShowsItsSavedFigure() {
		SaveStats();
		Load("winScreen");
		Run("frames 1");
		Assert.Equal("4200", Get<TextMesh>("creditsCollected").text);
		Assert.Equal("61", Get<TextMesh>("longestFlying").text);
		Assert.Equal("300", Get<TextMesh>("totalFlying").text);
		Assert.Equal("250", Get<TextMesh>("bulletsFired").text);
		Assert.Equal("11", Get<TextMesh>("asteroidsAvoided").text);
		Assert.Equal("3", Get<TextMesh>("attempts").text);
	}

	[Fact]
	public void StatisticsSubmission_SendsTheSavedFiguresThenWipesTheSave() {
		Save();
		SaveStats();
		Load("winScreen");
		Assert.Contains("page: kongregate.stats.submit(MoneyCollected, 4200)\n" +
			"page: kongregate.stats.submit(LongestTimeAlive, 61)\n" +
			"page: kongregate.stats.submit(TotalTimeAlive, 300)\n" +
			"page: kongregate.stats.submit(BulletsFired, 250)\n" +
			"page: kongregate.stats.submit(AsteroidsFaced, 11)\n" +
			"page: kongregate.stats.submit(Attempts, 3)\n" +
			"page: kongregate.stats.submit(GameComplete, 1)\n", Output);
		Run("frames 2");
		// Two more frames still print GameComplete only once, so the submission is not repeated.
		Assert.Single(Output.Split('\n'), line => line.Contains("GameComplete"));
		Assert.False(PlayerPrefs.HasKey("saveExists"));
		Assert.False(PlayerPrefs.HasKey("playerMoney"));
	}
}
