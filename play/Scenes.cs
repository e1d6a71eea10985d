// The host's part of the scene files: each scene is built from the game's own classes, with
// every public field set as the scene file would set it.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	public static readonly string[] names = { "Menu", "LaserSword", "Photo" };

	public static void Build (int index)
	{
		if (index == 0)
			BuildMenu ();
		else
			BuildSaber (index);
	}

	static void BuildMenu ()
	{
		Menu menu = Add<Menu> (new GameObject ("Menu"));
		// The menu starts as BackToMenu leaves it, with Loading hidden too.
		foreach (GameObject o in new[] { menu.TutOne, menu.TutTwo, menu.TutThree, menu.BackButton, menu.CameraColori, menu.Loading, menu.AudioToggle, menu.SettingToggle })
			o.SetActive (false);
		Add<AudioMute> (new GameObject ("AudioMute"));
		Add<DisableAccording> (new GameObject ("VideosButton"));
		Add<Ignition> (Sound ("TitleBlade", "Ignition")).holder.transform.localScale = new Vector3 (1, 0, 1);
	}

	// Scene 1 is the light-saber scene; scene 2, the photo mode, has the saber alone.
	static void BuildSaber (int index)
	{
		HitTar saber = Add<HitTar> (new GameObject ("Saber"));
		saber.holder.transform.localScale = new Vector3 (1, 0, 1);
		saber.holder.AddComponent<Renderer> ().material = Asset<Material> ("bladeMaterial");
		Add<Materiale> (saber.holder);
		saber.AloViola.SetActive (false);
		if (index == 2)
			return;
		saber.other = Add<HitAni> (new GameObject ("HitAni"));
		// The ray light is a prefab: it stands outside the scene until HitAnim copies it in.
		Add<DestroyAfter> (saber.other.raylight);
		Engine.scene.Remove (saber.other.raylight);
		DisableProx hum = Add<DisableProx> (Sound ("Hum", "Hum"));
		hum.SoundEffect = hum.audio;
		Add<AudioON> (Sound ("Ambience", "Ambience"));
		Add<WatermarkSet> (new GameObject ("RecordingWatermark")).gameObject.AddComponent<Renderer> ().material = Asset<Material> ("watermark");
	}

	// Adds T and sets its public fields: a new object, or a placeholder asset, named after the
	// field; volumes 1. Component fields are left to the caller.
	static T Add<T> (GameObject o) where T : MonoBehaviour, new()
	{
		T c = o.AddComponent<T> ();
		foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (f.FieldType == typeof (float))
				f.SetValue (c, 1f);
			else if (f.FieldType == typeof (GameObject))
				f.SetValue (c, new GameObject (f.Name));
			else if (!f.FieldType.IsSubclassOf (typeof (Component)))
				f.SetValue (c, Asset<Object> (f.Name, f.FieldType));
		return c;
	}

	static T Asset<T> (string name, Type type = null) where T : Object
	{
		T asset = (T)Activator.CreateInstance (type ?? typeof (T));
		asset.name = name;
		return asset;
	}

	static GameObject Sound (string name, string clip)
	{
		GameObject o = new GameObject (name);
		o.AddComponent<AudioSource> ().clip = Asset<AudioClip> (clip);
		return o;
	}
}
