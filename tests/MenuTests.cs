/*
 * Plays the menu through Game.Command, as the host does, and checks which objects are active, what
 * PlayerPrefs holds and what was printed. Each test gets a fresh data folder from Play, so the
 * first Start is a first launch; a second Start in the same test keeps what the first stored.
 * "click" calls a Menu method by name, "toggle" an AudioMute one, each followed by a frame.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstLaunchShowsTheTutorialAndLaterLaunchesAnAd ()
	{
		// On a first launch the scene-load line is all that is printed, so no ad is shown.
		Assert.Equal ("scene loaded: Menu", Start ().Trim ());
		foreach (string shown in new[] { "TutOne", "TutTwo", "TutThree", "BackButton" })
			Assert.True (Active (shown), shown);
		foreach (string hidden in new[] { "StartB", "Color", "Title" })
			Assert.False (Active (hidden), hidden);
		Assert.True (PlayerPrefs.HasKey ("primavolta"));

		// The output is cumulative, so Contains checks everything printed since the test began.
		Assert.Contains ("ad shown", Start ());
		Assert.False (Active ("TutOne"));
		Assert.True (Active ("StartB"));
	}

	[Fact]
	public void MenuPagesShowAndHideTheirObjects ()
	{
		Start ("click BackToMenu", "click Impostazioni");
		Assert.True (Active ("AudioToggle") && Active ("SettingToggle") && Active ("BackButton"));
		Assert.False (Active ("StartB") || Active ("Settings"));
		Run ("click BackToMenu");
		Assert.False (Active ("AudioToggle") || Active ("SettingToggle") || Active ("BackButton"));
		Assert.True (Active ("StartB") && Active ("Settings") && Active ("Title"));
		Run ("click Tutorial");
		Assert.True (Active ("TutOne") && Active ("BackButton"));
		Assert.False (Active ("StartB"));
	}

	[Fact]
	public void ChosenColourIsStoredAndWornByTheBlade ()
	{
		Start ("click AttivaColori");
		Assert.True (Active ("CameraColori"));
		Assert.False (Active ("StartB"));
		Run ("click Green");
		Assert.Equal ("green", PlayerPrefs.GetString ("color"));
		Assert.False (Active ("CameraColori"));
		Assert.True (Active ("StartB"));
		// 0.1 s is Math.Round(0.1 × 30) = 3 frames; the load queued by the click happens at the
		// start of a frame, and the new scene's Awake and Start run within these frames.
		Run ("click LoadScene", "wait 0.1");
		Assert.Equal ("green", Find ("holder").renderer.material.name);
	}

	// Nothing stored gives blue; a stored value that is no colour leaves the renderer's own.
	[Theory]
	[InlineData (null, "blue")]
	[InlineData ("pink", "bladeMaterial")]
	public void BladeMaterialWithoutAKnownColour (string stored, string worn)
	{
		if (stored != null)
			PlayerPrefs.SetString ("color", stored);
		Start ("click StartPhoto", "wait 0.1");
		Assert.Equal (worn, Find ("holder").renderer.material.name);
	}

	[Fact]
	public void PlayHidesTheMenuShowsLoadingAndLoadsTheSaberScene ()
	{
		Start ();
		// Found before the load, because Load takes unkept objects out of Engine.scene; the held
		// references still report their state.
		GameObject loading = Find ("Loading"), start = Find ("StartB");
		Assert.Contains ("scene loaded: LaserSword", Run ("click LoadScene"));
		Assert.True (loading.activeSelf);
		Assert.False (start.activeSelf);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void PhotoModeLoadsSceneTwo ()
	{
		Assert.Contains ("scene loaded: Photo", Start ("click StartPhoto"));
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void PrintableTargetOpensItsUrl ()
	{
		Assert.Contains ("URL opened: https://downloads.example/file/printable-target/view", Start ("click GoToDrive"));
	}

	// The videos button stays only where Kamcord is enabled.
	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void VideosOpenKamcordsView (bool enabled)
	{
		// A static flag that Dispose sets back to false.
		Kamcord.enabled = enabled;
		Assert.Contains ("Kamcord video view opened", Start ("click OpenVideos"));
		Assert.Equal (enabled, Active ("VideosButton"));
	}

	[Fact]
	public void EscapeInTheMenuQuits ()
	{
		// The key frame's Escape reaches Application.Quit, which sets Engine.quit.
		Assert.Contains ("quit", Start ("key Escape"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void SettingsPauseAudioStoreTheWatermarkAndSurviveSceneLoads ()
	{
		Start ("toggle CHangeAudio on", "toggle WatermarkOnOff off");
		Assert.True (AudioListener.pause);
		Assert.Equal ("false", PlayerPrefs.GetString ("watermark"));
		GameObject settings = Find ("AudioMute");
		Run ("click LoadScene", "toggle CHangeAudio off", "toggle WatermarkOnOff on");
		// Load drops every object not marked kept, so this same instance still being listed shows
		// it was kept.
		Assert.Contains (settings, Engine.scene);
		Assert.False (AudioListener.pause);
		Assert.Equal ("true", PlayerPrefs.GetString ("watermark"));
	}

	[Fact]
	public void TitleBladeSoundsAndGrowsTwoStepsAFrame ()
	{
		Assert.Contains ("sound played: Ignition", Start ("tap 540 1640"));
		// 0.01 s rounds to zero frames, and Math.Max raises it to one.
		Run ("wait 0.01");
		Assert.Equal (0.2f, Length (), 3);
		Run ("wait 1");
		// One second is 30 frames, enough to reach full length.
		Assert.Equal (1f, Length ());
		// Tapped at full length it shrinks; tapped on the way, it turns back from where it is.
		Run ("tap 540 1640", "wait 0.01");
		Assert.Equal (0.8f, Length (), 3);
		Run ("tap 540 1640", "wait 1");
		Assert.Equal (1f, Length ());
		Run ("tap 540 1640", "wait 1", "tap 540 1640", "tap 540 1640", "wait 1");
		Assert.Equal (0f, Length ());
	}
}
