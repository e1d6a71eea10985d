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
	protected string Start (params string[] commands)
	{
		Game.Start ();
		return Run (commands);
	}

	protected string Run (params string[] commands)
	{
		foreach (string command in commands)
			Game.Command (command);
		return printed.ToString ();
	}

	protected static GameObject Find (string name)
	{
		return Engine.scene.Find (o => o.name == name);
	}

	protected static bool Active (string name)
	{
		return Find (name).activeSelf;
	}

	// The blade's length in the saber scenes, the title blade's in the menu.
	protected static float Length ()
	{
		return Find ("holder").transform.localScale.y;
	}

	// Whether the last frame drew a button or label that starts so, e.g. "button snap".
	protected static bool Drawn (string text)
	{
		return Engine.drawn.Exists (d => d.StartsWith (text));
	}
}
