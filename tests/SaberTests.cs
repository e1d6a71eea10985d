using System.IO;
using UnityEngine;
using Xunit;

public class SaberTests : Play
{
	const string OnOff = "tap 540 1640", HitButton = "tap 210 1640", Snap = "tap 860 1640";

	[Fact]
	public void OnOffGrowsAndShrinksTheBladeWithItsSoundsAndHum ()
	{
		Assert.Contains ("sound played: TurnOn", Start ("click LoadScene", OnOff, "wait 0.5"));
		Assert.Equal (0.7f, Length ());
		Assert.True (Active ("AloViola"));
		Assert.True (Find ("Hum").GetComponent<AudioSource> ().enabled);
		Assert.Contains ("sound played: TurnOff", Run (OnOff, "wait 0.5"));
		Assert.Equal (0f, Length ());
		Assert.False (Active ("AloViola"));
		Assert.False (Find ("Hum").GetComponent<AudioSource> ().enabled);
		// A tap on the way turns the blade back from where it is: growing, then shrinking.
		Run (OnOff, "wait 0.1", OnOff, "wait 0.5");
		Assert.Equal (0f, Length ());
		Run (OnOff, "wait 0.5", OnOff, "wait 0.1", OnOff, "wait 0.5");
		Assert.Equal (0.7f, Length ());
		Assert.True (Find ("Hum").GetComponent<AudioSource> ().enabled);
	}

	// The hit button is drawn only in scene 1 with the blade on, and shows the Lite message ~2 s.
	[Fact]
	public void HitShowsTheLiteMessageOnlyInSceneOneWithTheBladeOn ()
	{
		Start ("click LoadScene");
		Assert.False (Drawn ("button hit"));
		Run (OnOff, "wait 0.5", HitButton);
		Assert.True (Drawn ("label Disabled in Lite version"));
		Run ("wait 1.9");
		Assert.True (Drawn ("label Disabled in Lite version"));
		Run ("wait 0.2");
		Assert.False (Drawn ("label Disabled in Lite version"));
		Start ("click StartPhoto", OnOff, "wait 0.5");
		Assert.False (Drawn ("button hit"));
	}

	[Fact]
	public void SnapPlaysPhotoHidesTheButtonsAndCapturesAScreenshot ()
	{
		Assert.Contains ("sound played: Photo", Start ("click LoadScene", Snap, "wait 0.01"));
		Assert.True (Drawn ("label Made with Saberize"));
		Assert.False (Drawn ("button"));
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "myScreenshotLite1.png")));
		Assert.Equal (1, PlayerPrefs.GetInt ("PicNo"));
		Run ("wait 2.9");
		Assert.False (Drawn ("button"));
		Run ("wait 0.2");
		Assert.True (Drawn ("button snap"));
	}

	// The label is drawn during capture unless "watermark" is "false"; the counter goes on.
	[Theory]
	[InlineData ("true", true)]
	[InlineData ("false", false)]
	public void WatermarkLabelAndCounterFollowWhatIsStored (string watermark, bool drawn)
	{
		PlayerPrefs.SetString ("watermark", watermark);
		PlayerPrefs.SetInt ("PicNo", 7);
		Start ("click StartPhoto", Snap, "wait 0.01");
		Assert.Equal (drawn, Drawn ("label Made with Saberize"));
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "myScreenshotLite8.png")));
		Assert.Equal (8, PlayerPrefs.GetInt ("PicNo"));
	}

	// Where a DCIM root exists, the shot moves to its SaberLite folder and a media scan is asked
	// for; where that name is taken (the counter stored anew), it stays and the buttons come back.
	[Fact]
	public void ScreenshotMovesToDcimWhereOneExists ()
	{
		if (Directory.Exists ("/storage"))
			return;
		try {
			Directory.CreateDirectory ("/storage/DCIM");
			string printed = Start ("click LoadScene", Snap, "wait 3.1");
			Assert.True (File.Exists ("/storage/DCIM/SaberLite/myScreenshotLite1.png"));
			Assert.False (File.Exists (Path.Combine (Application.persistentDataPath, "myScreenshotLite1.png")));
			Assert.Contains ("java call: sendBroadcast android.intent.action.MEDIA_SCANNER_SCAN_FILE file:///storage/DCIM/SaberLite/myScreenshotLite1.png", printed);
			PlayerPrefs.SetInt ("PicNo", 0);
			Run (Snap, "wait 3.1");
			Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "myScreenshotLite1.png")));
			Assert.True (Drawn ("button snap"));
		} finally {
			Directory.Delete ("/storage", true);
		}
	}

	[Fact]
	public void SnapIsHiddenInSceneOneWhileKamcordIsEnabledButNotInSceneTwo ()
	{
		Kamcord.enabled = true;
		Start ("click LoadScene");
		Assert.False (Drawn ("button snap"));
		Start ("click StartPhoto");
		Assert.True (Drawn ("button snap"));
	}

	[Fact]
	public void BackButtonAndEscapeReturnToTheMenu ()
	{
		Start ("click LoadScene", "tap 910 290", "wait 0.01");
		Assert.Equal (0, Application.loadedLevel);
		Run ("click StartPhoto", "key Escape", "wait 0.01");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void HitEffectAppearsAtItsPlaceAndRemovesItself ()
	{
		Start ("click LoadScene");
		Object.FindObjectOfType<HitAni> ().HitAnim ();
		Run ("wait 0.1");
		Assert.Equal (5f, Find ("raylight(Clone)").transform.position.y);
		Run ("wait 2.5");
		Assert.Null (Find ("raylight(Clone)"));
	}

	// Drawn from the frame recording starts, hidden from the frame it stops.
	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void RecordingWatermarkIsDrawnOnlyWhileKamcordRecords (bool recording)
	{
		Kamcord.enabled = Kamcord.recording = recording;
		Start ("click LoadScene");
		Assert.Equal (recording, Find ("RecordingWatermark").renderer.enabled);
		Kamcord.recording = !recording;
		Run ("wait 0.01");
		Assert.Equal (!recording, Find ("RecordingWatermark").renderer.enabled);
	}

	[Fact]
	public void AmbienceStartsSilent ()
	{
		Start ("click LoadScene");
		Assert.Equal (0f, Find ("Ambience").GetComponent<AudioSource> ().volume);
	}
}
