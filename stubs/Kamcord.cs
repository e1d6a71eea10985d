// Stand-in for the Kamcord video-recording SDK and its service. Both flags are false unless the
// environment variable KAMCORD is "on" (enabled) or "recording" (enabled and recording), or a
// test sets them.
using System;

public static class Kamcord
{
	public static bool enabled = Environment.GetEnvironmentVariable ("KAMCORD") == "on" || Environment.GetEnvironmentVariable ("KAMCORD") == "recording";
	public static bool recording = Environment.GetEnvironmentVariable ("KAMCORD") == "recording";

	public static bool IsEnabled ()
	{
		return enabled;
	}

	public static bool IsRecording ()
	{
		return recording;
	}

	public static void ShowWatchView ()
	{
		Console.WriteLine ("Kamcord video view opened");
	}
}
