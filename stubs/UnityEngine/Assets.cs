// Stand-in for Unity's maths, assets and audio (Vector3, Quaternion, Material, Texture2D,
// AudioClip, AudioSource, AudioListener) and the AddComponentMenu attribute: named placeholders,
// no real sound; playing a clip prints its name.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
	}

	public class Material : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		public void Play ()
		{
			Console.WriteLine ("sound played: " + clip.name + (AudioListener.pause ? " (paused)" : ""));
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}
