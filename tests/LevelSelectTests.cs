/*
 * Runs the levelChoose scene, where PlayerPrefs keys named after stages and galaxies decide which
 * locks show, and checks galaxy picking, stage loading and the timed warning and explosion.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
	[Fact]
	public void UnlockStateIsRestoredFromPlayerPrefs()
	{
		// Keys game01_02 and game02_01 remove lock01_02 and lock02 while lock01_03 and lock03
		// stay; loading itself sets game01_01 to 1.
		PlayerPrefs.SetInt("game01_02", 1);
		PlayerPrefs.SetInt("game02_01", 1);
		Load("levelChoose");
		Assert.Equal(1, PlayerPrefs.GetInt("game01_01"));
		Assert.Null(Find("lock01_02"));
		Assert.NotNull(Find("game01_02"));
		Assert.NotNull(Find("lock01_03"));
		Assert.Null(Find("game01_03"));
		Assert.Null(Find("lock02"));
		Assert.NotNull(Find("lock03"));
	}

	[Fact]
	public void PickingAnUnlockedGalaxyShowsItsCentreAndRemembersIt()
	{
		PlayerPrefs.SetInt("game02_01", 1);
		Load("levelChoose");
		Assert.NotNull(Find("starCenter01"));
		AssertNear(new Vector3(-7.27f, -17.3f, 0f), Find("selectStarBig01(Clone)").transform.position);

		// The click at (-3.6, -17.3) replaces the big selection star with one there, names the
		// galaxy Centaurus A and stores 2 in lastLoadedLevel.
		Click(-3.6f, -17.3f);
		Assert.Null(Find("starCenter01"));
		Assert.Null(Find("selectStarBig01(Clone)"));
		AssertNear(new Vector3(-3.6f, -17.3f, 0f), Find("selectStarBig02(Clone)").transform.position);
		Assert.Equal("Centaurus A", Get<UILabel>("levelName").text);
		Assert.Equal(2, PlayerPrefs.GetInt("lastLoadedLevel"));
		Wait(1.5f);
		AssertNear(Vector3.zero, Find("starCenter02").transform.position);
		Assert.True(Camera.main.backgroundColor == new Color32(26, 20, 10, 1));

		Load("levelChoose");
		Assert.NotNull(Find("starCenter02"));
		Assert.Null(Find("starCenter01"));
	}

	[Fact]
	public void StageClickLoadsItsLevelAfterTheFade()
	{
		Load("levelChoose");
		Click(-16f, 8f);
		AssertNear(new Vector3(-16f, 8f, 0f), Find("levelTouchEffect(Clone)").transform.position);
		// The stage loads between 70 and 80 frames after the click's frame.
		Wait(1.4f);
		Assert.Equal("levelChoose", Application.loadedLevelName);
		Wait(0.2f);
		Assert.Equal("game01_01", Application.loadedLevelName);
	}

	[Fact]
	public void LockedGalaxyShowsTheWarningAndHidesItAgain()
	{
		Load("levelChoose");
		Click(-3.6f, -17.3f);
		Assert.NotNull(Find("warning"));
		Assert.Null(Find("starCenter02"));
		// The warning stays for 220 frames and is gone 10 frames later.
		Wait(4.4f);
		Assert.NotNull(Find("warning"));
		Wait(0.2f);
		Assert.Null(Find("warning"));
	}

	[Fact]
	public void CentreClickSpawnsAnExplosionThatDeadTimeRemoves()
	{
		Load("levelChoose");
		Click(0f, 0f);
		Assert.NotNull(Find("starCenterExplosion01(Clone)"));
		// The explosion lasts between 45 and 55 frames after the click's frame.
		Wait(0.9f);
		Assert.NotNull(Find("starCenterExplosion01(Clone)"));
		Wait(0.2f);
		Assert.Null(Find("starCenterExplosion01(Clone)"));
	}
}
