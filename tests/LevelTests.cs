/*
 * Plays game01_01, game01_02 and game02_01, checking launching, gravity, scoring, crashes, the
 * dead zone, level clearing with its bonus and the rising play-on cost; DropIntoStar and Crash are
 * the crash steps the tests repeat.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Drops a satellite left of star01 and runs frames until it crashes.
	/// </summary>
	static void DropIntoStar()
	{
		int impacts = Windows.impacts;
		Click(-4f, 0f);
		// The impact count read before the drop is the baseline; the loop stops on the first frame
		// it rises, or after 100 frames (2 s).
		for (int i = 0; i < 100 && Windows.impacts == impacts; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// A crash, and the time for it to play out.
	/// </summary>
	static void Crash()
	{
		DropIntoStar();
		Wait(1.2f);
	}

	[Fact]
	public void SlingshotDropsOnEmptySpaceOnlyAndAtMostItsAttempts()
	{
		Load("game02_01");
		Assert.Equal("satelite_orange", Get<slingshot>("Main Camera").Planet_one.name);
		// (0, 10) is refused and (0, 12) sets a satellite; after the launch at (-4, 0) and two
		// crashes the count is 3, and a fourth click spawns nothing.
		Click(0f, 10f);
		Assert.Null(Satellite);
		Click(0f, 12f);
		AssertNear(new Vector3(0f, 12f, 0f), Satellite.transform.position);
		Click(-4f, 0f);
		Assert.Equal(1, Get<slingshot>("Main Camera").launchedSats);
		Wait(3f);
		Crash();
		Crash();
		Click(-4f, 0f);
		Assert.Null(Satellite);
		Assert.Equal(3, Get<slingshot>("Main Camera").launchedSats);
	}

	[Fact]
	public void GravityPullsOnlyWhileOn()
	{
		Load("game01_02");
		// With gravity off the satellite stays at (0, 12) for 25 frames; with it on, 25 more
		// frames bring y into 10.5..11.9 with x still 0.
		Get<Gravity>("star01").gravityOn = false;
		Click(0f, 12f);
		Wait(0.5f);
		AssertNear(new Vector3(0f, 12f, 0f), Satellite.transform.position);
		Get<Gravity>("star01").gravityOn = true;
		Wait(0.5f);
		Assert.InRange(Satellite.transform.position.y, 10.5f, 11.9f);
		Assert.Equal(0f, Satellite.transform.position.x, 3);
	}

	[Fact]
	public void TargetHitScoresAndLeaves()
	{
		// globalScore starts at 100, so scoring 170 for target02 leaves it at 270; the loop allows
		// up to 200 frames (4 s).
		PlayerPrefs.SetInt("globalScore", 100);
		Load("game01_02");
		Click(0f, 12f);
		for (int i = 0; i < 200 && Find("target02") != null; i++)
		{
			Engine.Frame();
		}
		var score = Get<scoreHub>("GameController");
		Assert.Equal(170, score.totalscore);
		Assert.Equal(270, score.globalScore);
		Assert.Equal(1, Windows.successScore);
		Assert.True(Windows.startTime > 0f);
		Assert.NotNull(Find("wave(Clone)"));
	}

	[Fact]
	public void CrashCostsAnAttemptIconShakesTheCameraAndSettlesBack()
	{
		Load("game01_02");
		DropIntoStar();
		Assert.Equal(1, Windows.impacts);
		Assert.NotNull(Find("starExplosion(Clone)"));
		// The vibration shows in the log as the line the Handheld stub writes; after 35 more
		// frames the camera is back at (0, 0, -35).
		Assert.Contains("Handheld: vibrated", log.ToString());
		Engine.Frame();
		Assert.True(Get<cameraShake>("Main Camera").isShake);
		Assert.True(Camera.main.transform.position != new Vector3(0f, 0f, -35f));
		Assert.Null(Satellite);
		Wait(0.7f);
		Assert.False(Get<cameraShake>("Main Camera").isShake);
		AssertNear(new Vector3(0f, 0f, -35f), Camera.main.transform.position, 0.0001f);
		Assert.Null(Find("attemp01"));
		Assert.NotNull(Find("attemp02"));
		Crash();
		Assert.Null(Find("attemp02"));
		Assert.NotNull(Find("attemp03"));
		Crash();
		Assert.Null(Find("attemp03"));
	}

	[Fact]
	public void DeadZoneGoesAtExactlyThreeHundredSeventy()
	{
		Load("game01_02");
		var score = Get<scoreHub>("GameController");
		// A score of 380 leaves deadZone in place; a score that reaches 370 removes it.
		score.totalscore = 380;
		Engine.Frame();
		Assert.NotNull(Find("deadZone"));
		score.totalscore = 0;
		Click(0f, 12f);
		Wait(3f);
		Assert.Equal(370, score.totalscore);
		Assert.Null(Find("deadZone"));
	}

	[Fact]
	public void ClearingALevelUnlocksTheNextSavesTheScoreAndPaysTheTwoLaunchBonus()
	{
		PlayerPrefs.SetInt("globalScore", 1000);
		Load("game01_01");
		// The launches are the clicks at (0, 12) and (12, 9): globalScore is 1000 + 380 = 1380
		// when the level clears and 1380 + 250 = 1630 once the bonus shows.
		Click(0f, 12f);
		Wait(3f);
		Click(12f, 0f);
		Click(12f, 9f);
		for (int i = 0; i < 200 && Windows.successScore < 3; i++)
		{
			Engine.Frame();
		}
		Assert.Equal(1, PlayerPrefs.GetInt("game01_02"));
		Assert.Equal(1380, PlayerPrefs.GetInt("globalScore"));
		Assert.Null(Find("successWindow"));
		Wait(1.6f);
		Assert.NotNull(Find("successWindow"));
		Assert.Equal("+250", Get<UILabel>("bonus").text);
		Assert.Equal(1630, PlayerPrefs.GetInt("globalScore"));
	}

	[Fact]
	public void OneLaunchBonusCreditsWhatItsLabelShows()
	{
		PlayerPrefs.SetInt("globalScore", 1000);
		// Application.LoadLevel only records the scene, so the frame loads it before target03 is
		// put at (0, 7.5), under the drop point; 1000 + 380 + 750 = 2130.
		Application.LoadLevel("game01_02");
		Engine.Frame();
		Find("target03").transform.position = new Vector3(0f, 7.5f, 0f);
		Engine.Frame();
		Click(0f, 12f);
		Wait(4f);
		Assert.Equal("+750", Get<UILabel>("bonus").text);
		Assert.Equal(1000 + 380 + 750, PlayerPrefs.GetInt("globalScore"));
	}

	[Fact]
	public void OutOfSatellitesOffersToPlayOnAtARisingCostThenFails()
	{
		PlayerPrefs.SetInt("globalScore", 1000);
		Load("game01_02");
		Crash();
		Crash();
		Crash();
		Wait(0.5f);
		Assert.NotNull(Find("outOfSat"));
		Assert.Equal("250", Windows.playOnCost.text);

		Press("minusGlobalScores");
		Assert.Equal(750, PlayerPrefs.GetInt("globalScore"));
		Wait(1.6f);
		Assert.Null(Find("outOfSat"));
		Assert.Equal(4, Get<slingshot>("Main Camera").attemps);
		Crash();
		Wait(0.5f);
		Assert.Equal("500", Windows.playOnCost.text);
		Press("minusGlobalScores");
		Wait(1.6f);
		Crash();
		Wait(0.5f);
		Assert.Equal("750", Windows.playOnCost.text);

		// Costs rise by 250 per offer: 1000 - 250 - 500 leaves 250, too little for 750, so the
		// purchase window opens and sateliteBack adds 6000.
		Press("minusGlobalScores");
		Assert.Equal(250, PlayerPrefs.GetInt("globalScore"));
		Assert.Null(Find("outOfSat"));
		Assert.NotNull(Find("purchaseWindow"));
		Press("sateliteBack");
		Wait(1.1f);
		Assert.Null(Find("purchaseWindow"));
		Assert.NotNull(Find("outOfSat"));
		Assert.Equal(6250, PlayerPrefs.GetInt("globalScore"));
		Press("minusGlobalScores");
		Wait(1.6f);
		Crash();
		Assert.Equal(0.7f, Time.timeScale);
		Wait(1.5f);
		Assert.NotNull(Find("faileWindow"));
		Assert.Equal("750", Windows.playOnCost.text);
	}

	[Fact]
	public void PayingOnAfterThePurchaseWindowStillLetsTheLevelBeWon()
	{
		// PlayerPrefs start empty, so globalScore is 0 and the first payment has no score to draw
		// on.
		Load("game01_02");
		Find("target03").transform.position = new Vector3(0f, 7.5f, 0f);
		Crash();
		Crash();
		Crash();
		Wait(0.5f);
		Press("minusGlobalScores");
		Press("sateliteBack");
		Wait(1.1f);
		Press("minusGlobalScores");
		Wait(1.6f);
		Click(0f, 12f);
		Wait(4f);
		Assert.NotNull(Find("successWindow"));
	}

	[Fact]
	public void ClosingTheOutOfSatellitesWindowFailsTheLevel()
	{
		Load("game01_02");
		Crash();
		Crash();
		Crash();
		Wait(0.5f);
		Press("onOutOfSatClose");
		Assert.Null(Find("outOfSat"));
		Assert.NotNull(Find("faileWindow"));
		Assert.True(Get<BlurEffect>("Main Camera").enabled);
	}

	[Fact]
	public void OrbitCircleDrawsAClosedEllipse()
	{
		Load("game01_02");
		// points[0] is at 20 degrees and points[1] at 29 on an ellipse of half-axes 6 and 4 at z
		// 1.5; 40 steps of 9 degrees make 360, so points[40] meets points[0].
		Vector3[] points = Get<LineRenderer>("star01").points;
		Assert.Equal(41, points.Length);
		AssertNear(new Vector3(6f * Mathf.Cos(20f * Mathf.Deg2Rad), 4f * Mathf.Sin(20f * Mathf.Deg2Rad), 1.5f), points[0]);
		AssertNear(points[0], points[40]);
		AssertNear(new Vector3(6f * Mathf.Cos(29f * Mathf.Deg2Rad), 4f * Mathf.Sin(29f * Mathf.Deg2Rad), 1.5f), points[1]);
	}

	[Fact]
	public void MoonOrbitsItsStar()
	{
		Load("game01_02");
		Wait(1f);
		Vector3 moon = Find("star01/moon").transform.position;
		Assert.Equal(3f, moon.magnitude, 3);
		Assert.InRange(System.Math.Atan2(moon.y, moon.x) * 180.0 / System.Math.PI, 19.5, 20.5);
	}

	[Fact]
	public void BannerIsShownTwoSecondsIntoALevel()
	{
		Load("game01_02");
		Assert.Contains("created", log.ToString());
		// The "shown" line appears between 95 and 105 frames after load.
		Wait(1.9f);
		Assert.DoesNotContain("shown", log.ToString());
		Wait(0.2f);
		Assert.Contains("shown", log.ToString());
	}
}
