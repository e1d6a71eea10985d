using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstLaunchShowsTheTutorialAndLaterLaunchesAnAd ()
	{
		string printed = Run ();
		Assert.Equal ("scene loaded: Menu", printed.Trim ());
		foreach (string shown in new[] { "TutOne", "TutTwo", "TutThree", "BackButton" })
			Assert.True (Find (shown).activeSelf, shown);
		foreach (string hidden in new[] { "StartB", "Color", "Title" })
			Assert.False (Find (hidden).activeSelf, hidden);
		Assert.True (PlayerPrefs.HasKey ("primavolta"));

		Assert.Contains ("ad shown", Run ());
		Assert.False (Find ("TutOne").activeSelf);
		Assert.True (Find ("StartB").activeSelf);
	}
}
