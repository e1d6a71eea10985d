// The start: does the host's part. Loads scene 0, then reads one command a line from standard
// input and runs at least one frame for each, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Game
{
	public static void Main ()
	{
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			try {
				Command (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
	}

	// A fresh run: the scene is emptied, then scene 0 loads in the first frame.
	public static void Start ()
	{
		Engine.scene.Clear ();
		Engine.quit = false;
		Engine.levels = Scenes.names;
		Engine.build = Scenes.Build;
		Application.LoadLevel (0);
		Engine.Frame ();
	}

	public static void Command (string line)
	{
		string[] word = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (word.Length == 0 ? "" : word [0]) {
		case "tap":
			Engine.Frame (Number (word [1]), Number (word [2]));
			break;
		case "key":
			Engine.Frame (pressed: (KeyCode)Enum.Parse (typeof (KeyCode), word [1]));
			break;
		case "click":
			Send<Menu> (word [1]);
			break;
		case "toggle":
			UIToggle.current = new UIToggle { value = word [2] == "on" };
			Send<AudioMute> (word [1]);
			break;
		case "wait":
			for (int i = 0; i < Math.Max (1, Math.Round (Number (word [1]) * 30)) && !Engine.quit; i++)
				Engine.Frame ();
			break;
		case "show":
			Engine.Frame ();
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// A button of the NGUI kit calls the method on the scene's component, then the frame runs.
	static void Send<T> (string method) where T : Component
	{
		T target = Object.FindObjectOfType<T> ();
		if (target == null)
			Console.WriteLine ("no " + typeof (T).Name + " in this scene");
		else
			typeof (T).GetMethod (method).Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null);
		Engine.Frame ();
	}

	static void Show ()
	{
		foreach (GameObject o in Engine.scene) {
			string text = o.name + (o.activeSelf ? " active" : " hidden") + ", scale " + o.transform.localScale;
			if (o.renderer != null)
				text += ", material " + o.renderer.material.name + (o.renderer.enabled ? " drawn" : " not drawn");
			foreach (Component c in o.components) {
				AudioSource a = c as AudioSource;
				if (a != null)
					text += ", sound " + a.clip.name + (a.enabled ? " enabled" : " disabled") + " volume " + a.volume;
			}
			Console.WriteLine (text);
		}
		foreach (string drawn in Engine.drawn)
			Console.WriteLine (drawn);
		Console.WriteLine ("audio paused: " + AudioListener.pause);
	}
}
