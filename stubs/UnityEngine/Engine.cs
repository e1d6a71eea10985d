// Stand-in for the Unity player loop. The host (play/) builds the scenes and runs it one frame
// at a time, in Unity's order; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject> ();
		// Scene names by build index, and the host's builder of scene i.
		public static string[] levels;
		public static Action<int> build;
		// What the last frame's OnGUI drew: "button NAME at X,Y" and "label TEXT".
		public static List<string> drawn = new List<string> ();
		public static bool quit;
		internal static float time;
		internal static int frame, pendingLevel = -1;
		internal static AsyncOperation loading;
		internal static bool tapped;
		internal static float tapX, tapY;
		internal static KeyCode? key;
		static List<Routine> routines = new List<Routine> ();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float until;
		}

		/// <summary>
		/// One frame, with at most one tap (a pixel of the Screen) and one key.
		/// </summary>
		public static void Frame (float x = -1, float y = -1, KeyCode? pressed = null)
		{
			tapped = x >= 0;
			tapX = x;
			tapY = y;
			key = pressed;
			if (pendingLevel >= 0)
				Load ();
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.awoken && Live (b)) {
					b.awoken = true;
					Call (b, "Awake");
				}
			foreach (MonoBehaviour b in Behaviours ())
				if (b.awoken && !b.started && Live (b)) {
					b.started = true;
					Call (b, "Start");
				}
			Each ("Update");
			ResumeWhere (r => r.steps.Current == null ? r.frame < frame
				: r.steps.Current is WaitForSeconds ? time >= r.until
				: r.steps.Current is AsyncOperation && ((AsyncOperation)r.steps.Current).isDone);
			drawn.Clear ();
			Each ("OnGUI");
			ResumeWhere (r => r.steps.Current is WaitForEndOfFrame);
			scene.RemoveAll (o => o.destroyed);
			time += 1f / 30;
			frame++;
		}

		static void Load ()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject o in scene)
				o.destroyed |= !o.kept;
			scene.RemoveAll (o => o.destroyed);
			routines.RemoveAll (r => !scene.Contains (r.owner.gameObject));
			build (index);
			Application.loadedLevel = index;
			if (loading != null)
				loading.isDone = true;
			loading = null;
			Console.WriteLine ("scene loaded: " + levels [index]);
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour> ();
			foreach (GameObject o in scene.ToArray ())
				foreach (Component c in o.components.ToArray ())
					if (c is MonoBehaviour)
						all.Add ((MonoBehaviour)c);
			return all;
		}

		static bool Live (MonoBehaviour b)
		{
			return b.gameObject.activeSelf && !b.gameObject.destroyed;
		}

		// Update and OnGUI reach only behaviours that have had Start and are still live.
		static void Each (string message)
		{
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && Live (b))
					Call (b, message);
		}

		static void Call (MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// Coroutines of inactive or destroyed objects stop; the others resume when ready.
		static void ResumeWhere (Predicate<Routine> ready)
		{
			foreach (Routine r in routines.ToArray ())
				if (!Live (r.owner))
					routines.Remove (r);
				else if (ready (r))
					Resume (r);
		}

		internal static void Resume (Routine r)
		{
			if (!r.steps.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			r.frame = frame;
			if (r.steps.Current is WaitForSeconds)
				r.until = time + ((WaitForSeconds)r.steps.Current).seconds;
			if (!routines.Contains (r))
				routines.Add (r);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}
}
