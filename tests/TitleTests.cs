/*
 * Loads the title scene and checks its behaviour: the two circles' yaw after one second, the
 * clock's minutes-and-seconds text and its stop at zero, the glass material's alpha and red, and
 * that only the second click logs the play services event.
 */
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	[Fact]
	public void CirclesTurnAboutTheirUpAxis()
	{
		Load("title");
		Wait(1f);
		Assert.InRange(Find("circle1").transform.rotation.eulerAngles.y, 14.8f, 15.5f);
		Assert.InRange(Find("circle2").transform.rotation.eulerAngles.y, 1.9f, 2.1f);
	}

	[Fact]
	public void TimerCountsDownAsMinutesAndSecondsAndStopsAtZero()
	{
		Load("title");
		var clock = Get<timer>("timer");
		Assert.Equal("00:09", clock.gText.text);
		// 75.4 is expected to show as 01:15, so whole seconds split into minutes and seconds and
		// the fraction is dropped.
		clock.b = 75.4f;
		Engine.Frame();
		Assert.Equal("01:15", clock.gText.text);
		clock.b = 0.03f;
		Engine.Frames(3);
		Assert.Equal("00:00", clock.gText.text);
		Assert.Equal(0f, clock.b);
	}

	[Fact]
	public void GlassTurnsTranslucentAndKeepsItsColour()
	{
		Load("title");
		Color glass = Find("glass").renderer.material.color;
		Assert.Equal(0.1f, glass.a, 3);
		Assert.Equal(1f, glass.r);
	}

	[Fact]
	public void ConnectButtonReachesThePlayServicesAnswer()
	{
		Load("title");
		Click(110f, 300f);
		Assert.DoesNotContain("Player Connected", log.ToString());
		Click(110f, 495f);
		Assert.Contains("Player Connected Event received", log.ToString());
	}
}
