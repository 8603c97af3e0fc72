/*
 * Exercises the level scenes' windows: which story window shows for the stored previous level and
 * firstLaunch flag, how closing it leads to the walkthrough or straight to play, the pause,
 * pop-up, hide-UI, ads-alpha and blur toggles, and the no-ads variants used when removeAds is set.
 * Each test writes PlayerPrefs before Load so the scene starts with those values.
 */
using UnityEngine;
using Xunit;

public class WindowTests : GameTest
{
	[Fact]
	public void FirstStoryLeadsToTheWalkthroughAndBothClose()
	{
		PlayerPrefs.SetInt("previousLevel", 1);
		Load("game01_01");
		Assert.NotNull(Find("storyContainer"));
		Assert.NotNull(Find("clickShield"));
		Assert.True(Get<BlurEffect>("Main Camera").enabled);

		// Closing the first story takes about a second to remove the container and bring up the
		// walkthrough, while the click shield stays until the walkthrough is pressed.
		Press("oncloseFirstStory");
		Wait(1.1f);
		Assert.Null(Find("storyContainer"));
		Assert.NotNull(Find("walkThrough"));
		Assert.NotNull(Find("clickShield"));

		Press("walkthrough");
		Assert.False(Get<BlurEffect>("Main Camera").enabled);
		Assert.Null(Find("clickShield"));
		Wait(1.1f);
		Assert.Null(Find("walkThrough"));
		Assert.Equal(1, PlayerPrefs.GetInt("firstLaunch"));
	}

	[Fact]
	public void LaterStoryClosesStraightToTheLevel()
	{
		PlayerPrefs.SetInt("previousLevel", 1);
		PlayerPrefs.SetInt("firstLaunch", 1);
		Load("game02_01");
		Press("onCloseStory");
		Wait(1.1f);
		Assert.Null(Find("storyContainer"));
		Assert.Null(Find("clickShield"));
		Assert.Null(Find("walkThrough"));
		Assert.False(Get<BlurEffect>("Main Camera").enabled);
	}

	/// <summary>
	/// Loading game02_01 leaves 5 in previousLevel whatever it held before; the story shows for 1
	/// and 4 but not for 2 or 5, so reloading the same level skips it.
	/// </summary>
	[Theory]
	[InlineData(1, true)]
	[InlineData(4, true)]
	[InlineData(5, false)]
	[InlineData(2, false)]
	public void StoryShowsOnlyArrivingFromLevelSelectOrTheLevelBefore(int previousLevel, bool shown)
	{
		PlayerPrefs.SetInt("previousLevel", previousLevel);
		Load("game02_01");
		Assert.Equal(shown, Find("storyContainer") != null);
		Assert.Equal(5, PlayerPrefs.GetInt("previousLevel"));
	}

	[Fact]
	public void PausePopUpAndMenuButtons()
	{
		Load("game01_02");
		var music = Get<audioManager>("audioManager").music;
		Press("onPauseShow");
		Assert.NotNull(Find("pauseText"));
		Assert.Equal(0f, music.volume);
		Press("onPauseShow");
		Wait(1.1f);
		Assert.Null(Find("pauseText"));
		Assert.Equal(1f, music.volume);

		Press("onPopUpClick");
		Assert.NotNull(Find("popUpWindow"));
		Assert.Contains("interstitial started", log.ToString());
		Assert.Contains("interstitial shown", log.ToString());
		Press("onPopUpClick");
		Assert.Contains("interstitial loaded", log.ToString());
		Wait(0.5f);
		Assert.Null(Find("popUpWindow"));

		Press("HideUiOnClick");
		Assert.Null(Find("scores"));
		Assert.Null(Find("deleteAll"));
		Press("HideUiOnClick");
		Assert.NotNull(Find("scores"));

		Press("adsOnScreenAlphaToggle");
		Wait(1.1f);
		Assert.Equal(1f, Get<TweenAlpha>("adsOnScreen").value);
		Press("adsOnScreenAlphaToggle");
		Wait(1.1f);
		Assert.Equal(0f, Get<TweenAlpha>("adsOnScreen").value);

		var blur = Get<BlurEffect>("Main Camera");
		Press("blurOnClick");
		Assert.True(blur.enabled);
		Press("blurOnClick");
		Assert.False(blur.enabled);
	}

	[Fact]
	public void RemovedAdsSwapInTheNoAdsWindowsAndAskForNoAd()
	{
		PlayerPrefs.SetInt("removeAds", 1);
		Load("game01_02");
		Assert.Null(Get<adsBanner>("Main Camera"));
		Assert.Null(Find("menu"));
		Assert.NotNull(Find("menuNoAds"));
		Assert.Null(Find("deleteAll"));
		Assert.NotNull(Find("deleteAllNoAds"));
		Press("onPopUpClick");
		Assert.NotNull(Find("popUpWindowNoAds"));
		Assert.Null(Find("popUpWindow"));
		// After waiting 2.5 seconds the log holds no AdMob entry, so with removeAds set no ad
		// request is logged.
		Wait(2.5f);
		Assert.DoesNotContain("AdMob", log.ToString());
	}
}
