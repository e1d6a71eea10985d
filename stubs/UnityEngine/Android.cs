// Stand-in for Unity's bridge to the phone's Java classes (AndroidJavaObject, AndroidJavaClass).
// The phone is not here: an object is only its description, and a call prints what it asks for.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		string text;

		// An object made with arguments is described by them, e.g. an Intent by its action and data.
		public AndroidJavaObject (string className, params object[] args)
		{
			text = args.Length == 0 ? className : string.Join (" ", args);
		}

		public void Call (string methodName, params object[] args)
		{
			Console.WriteLine ("java call: " + methodName + " " + string.Join (" ", args));
		}

		public override string ToString ()
		{
			return text;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T GetStatic<T> (string fieldName)
		{
			return (T)(object)new AndroidJavaObject (fieldName);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return (T)(object)new AndroidJavaObject (methodName, args);
		}
	}
}
