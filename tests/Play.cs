using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game from the start, as play/ does, in a fresh data folder, with the
/// stand-ins' static state set back afterwards; what the game prints is captured.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter printed = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected Play ()
	{
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "lasersword-" + Guid.NewGuid ());
		Console.SetOut (printed);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		Directory.Delete (Application.persistentDataPath, true);
		Kamcord.enabled = Kamcord.recording = false;
		AudioListener.pause = false;
	}

	// Starts the game, then gives it the player's commands; returns all that it printed.
	protected string Run (params string[] commands)
	{
		Game.Start ();
		foreach (string command in commands)
			Game.Command (command);
		return printed.ToString ();
	}

	protected static GameObject Find (string name)
	{
		return Engine.scene.Find (o => o.name == name);
	}
}
