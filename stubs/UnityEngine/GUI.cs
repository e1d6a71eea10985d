// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle, Rect): nothing is drawn; each
// button and label is noted in Engine.drawn, and a button is pressed by the frame's tap.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin current;
		static GUISkin builtIn = new GUISkin ();

		// Set to null, it falls back to the built-in skin, as in Unity.
		public static GUISkin skin {
			get { return current ?? builtIn; }
			set { current = value; }
		}

		public static bool Button (Rect position, Texture2D image)
		{
			return Button (position, image.name);
		}

		/// <summary>
		/// True in the frame whose tap lies in the rectangle; the first button hit uses the tap up.
		/// </summary>
		public static bool Button (Rect position, string text)
		{
			Engine.drawn.Add ("button " + text + " at " + position);
			if (!Engine.tapped || !position.Contains (Engine.tapX, Engine.tapY))
				return false;
			Engine.tapped = false;
			return true;
		}

		public static void Label (Rect position, string text)
		{
			Engine.drawn.Add ("label " + text);
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}

		public override string ToString ()
		{
			return x + "," + y + " " + width + "x" + height;
		}
	}
}
