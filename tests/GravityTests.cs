/*
 * Drives game01_01 and game01_02 with clicks and touches and checks how each input changes the
 * stars' gravity, the satellite's speed and visibility, and scoring. Click and Touch feed the
 * input and then run one frame; Wait runs one frame per 0.02 s.
 */
using UnityEngine;
using Xunit;

public class GravityTests : GameTest
{
	/// <summary>
	/// Clicking at (12, 0) makes star02 the only pulling star and gives it the ring; clicking at
	/// (0, 0) later moves the ring to star01.
	/// </summary>
	[Fact]
	public void PickingAStarMakesItTheOnlyOneThatPulls()
	{
		Load("game01_01");
		Click(12f, 0f);
		Assert.True(Get<Gravity>("star02").gravityOn);
		Assert.False(Get<Gravity>("star01").gravityOn);
		Assert.NotNull(Find("star02/gravityRing"));
		Click(12f, 9f);
		Wait(3f);
		Assert.Equal(1, Windows.impacts);
		Assert.NotNull(Find("target01"));
		Assert.Null(Find("target03"));

		Click(0f, 0f);
		Engine.Frame();
		Assert.NotNull(Find("star01/gravityRing"));
		Assert.Null(Find("star02/gravityRing"));
	}

	/// <summary>
	/// Right click and two-finger touch only switch star01 off: a second right click leaves it off,
	/// unlike with a lone star.
	/// </summary>
	[Fact]
	public void RightClickAndTwoFingersSwitchGravityOff()
	{
		Load("game01_02");
		Click(0f, 0f);
		Engine.Frame();
		Click(30f, 30f, 1);
		Engine.Frame();
		Assert.False(Get<Gravity>("star01").gravityOn);
		Assert.Null(Find("star01/gravityRing"));
		Click(30f, 30f, 1);
		Assert.False(Get<Gravity>("star01").gravityOn);

		Get<Gravity>("star01").gravityOn = true;
		Touch(2, 30f, 30f);
		Engine.Frame();
		Assert.False(Get<Gravity>("star01").gravityOn);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	/// <summary>
	/// A left click divides the velocity by 1.05 at once: -10 becomes about -9.524.
	/// </summary>
	[Fact]
	public void ClickAndOneFingerSlowTheMovingSatellite()
	{
		Load("game01_02");
		Click(0f, 12f);
		Wait(0.5f);
		Satellite.rigidbody.velocity = new Vector3(0f, -10f, 0f);
		Get<Gravity>("star01").gravityOn = false;
		Click(30f, 30f);
		AssertNear(new Vector3(0f, -10f / 1.05f, 0f), Satellite.rigidbody.velocity);
		Assert.NotNull(Find("orbitEffect(Clone)"));

		Satellite.rigidbody.velocity = new Vector3(0f, -10f, 0f);
		// A one-finger touch acts later: -10 is unchanged 6 frames on and is -10 / 1.1, about
		// -9.091, 11 frames on.
		Touch(1, 30f, 30f);
		Wait(0.1f);
		AssertNear(new Vector3(0f, -10f, 0f), Satellite.rigidbody.velocity);
		Wait(0.1f);
		AssertNear(new Vector3(0f, -10f / 1.1f, 0f), Satellite.rigidbody.velocity);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void MiddleClickAndThreeFingersToggleHyperspace()
	{
		Load("game01_02");
		Touch(3, 30f, 30f);
		Engine.Frame();
		Assert.DoesNotContain("Exception", log.ToString());
		Click(0f, 12f);
		Click(30f, 30f, 2);
		Assert.False(Satellite.renderer.enabled);
		Assert.False(Satellite.GetComponent<TrailRenderer>().enabled);
		Assert.False(Find("lights").GetComponent<Light>().enabled);
		Assert.False(Find("trails").renderer.enabled);
		Assert.NotNull(Find("wormholeOut(Clone)"));

		Touch(3, 30f, 30f);
		Engine.Frame();
		Assert.True(Satellite.renderer.enabled);
		Assert.True(Find("lights").GetComponent<Light>().enabled);
	}

	/// <summary>
	/// A satellite hidden by a middle click scores nothing in 3 s.
	/// </summary>
	[Fact]
	public void HiddenSatellitePassesTargetsWithoutScoring()
	{
		Load("game01_02");
		Click(0f, 12f);
		Click(30f, 30f, 2);
		Wait(3f);
		Assert.Equal(0, Get<scoreHub>("GameController").totalscore);
		Assert.NotNull(Find("target02"));
	}

	/// <summary>
	/// With hitTimes 2, target02 outlasts the first pass; the second pass adds 370 - 200 = 170.
	/// </summary>
	[Fact]
	public void TargetScoresOnlyOnItsHitTimesEntry()
	{
		Load("game01_02");
		Get<targetTriggers>("target02").hitTimes = 2;
		Click(0f, 12f);
		Wait(3f);
		Assert.Equal(200, Get<scoreHub>("GameController").totalscore);
		Assert.NotNull(Find("target02"));
		Click(0f, 12f);
		Wait(3f);
		Assert.Equal(370, Get<scoreHub>("GameController").totalscore);
		Assert.Null(Find("target02"));
	}

	[Fact]
	public void LoneStarGetsItsGravityBack()
	{
		Load("game01_02");
		Object.Destroy(Find("star02"));
		// Destroy goes through Engine.ScheduleDestroy, so a frame runs before the inputs that need
		// star02 gone.
		Engine.Frame();
		Click(30f, 30f, 1);
		Assert.False(Get<Gravity>("star01").gravityOn);
		Click(30f, 30f, 1);
		Assert.True(Get<Gravity>("star01").gravityOn);
		Touch(2, 30f, 30f);
		Engine.Frame();
		Assert.False(Get<Gravity>("star01").gravityOn);

		Get<Gravity>("star01").gravityOn = false;
		Click(0f, 12f);
		Satellite.rigidbody.velocity = new Vector3(0f, -20f, 0f);
		Wait(1f);
		Assert.Equal(1, Windows.impacts);
		Assert.True(Get<Gravity>("star01").gravityOn);
	}
}
