// Stand-in for Unity's Application, PlayerPrefs, Input, Screen and Debug: scene loads go through
// the Engine's frames; every effect a player would see prints one line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string dataPath;

		// The folder data/ under the current directory unless the host or a test sets it.
		public static string persistentDataPath {
			get { return dataPath ?? Path.GetFullPath ("data"); }
			set { dataPath = value; }
		}

		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (string name)
		{
			LoadLevel (Array.IndexOf (Engine.levels, name));
		}

		// The load happens at the start of the next frame.
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			LoadLevel (name);
			return Engine.loading = new AsyncOperation ();
		}

		/// <summary>
		/// With no renderer, writes a blank 1×1 PNG; a relative name lands under persistentDataPath.
		/// </summary>
		public static void CaptureScreenshot (string filename)
		{
			string path = Path.Combine (persistentDataPath, filename);
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			File.WriteAllBytes (path, Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg=="));
			Console.WriteLine ("screenshot written: " + path);
		}

		public static void Quit ()
		{
			Engine.quit = true;
			Console.WriteLine ("quit");
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("URL opened: " + url);
		}
	}

	/// <summary>
	/// Kept in a file under persistentDataPath, so values last from one run to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values {
			get {
				if (loadedFrom != FilePath) {
					loadedFrom = FilePath;
					values = new Dictionary<string, string> ();
					if (File.Exists (FilePath))
						foreach (string line in File.ReadAllLines (FilePath))
							values [line.Substring (0, line.IndexOf ('\t'))] = line.Substring (line.IndexOf ('\t') + 1);
				}
				return values;
			}
		}

		public static bool HasKey (string key)
		{
			return Values.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			return HasKey (key) ? int.Parse (Values [key]) : 0;
		}

		public static string GetString (string key)
		{
			return HasKey (key) ? Values [key] : "";
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString ());
		}

		public static void SetString (string key, string value)
		{
			Values [key] = value;
			Directory.CreateDirectory (Application.persistentDataPath);
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add (pair.Key + "\t" + pair.Value);
			File.WriteAllLines (FilePath, lines);
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.key == key;
		}
	}

	// A phone held upright.
	public static class Screen
	{
		public const int width = 1080;
		public const int height = 1920;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine ("Debug.Log: " + message);
		}
	}
}
