using UnityEngine;

public class AudioMute : MonoBehaviour
{
	private string Watermark;
	private bool check;
	private static AudioMute kept;
	
	private void Start ()
	{
		if (PlayerPrefs.HasKey("firstAudio") == false)
		{
			AudioListener.pause = false;
		
		}
		// Survives scene loads, so these toggle handlers keep working after the menu scene is
		// reloaded; the menu's new copy, which its toggles call, replaces the one kept before.
		if (kept != null)
		{
			Destroy(kept.gameObject);
		}
		kept = this;
		DontDestroyOnLoad(gameObject);
	}
	
	private void Update()
	{
	
	}
	
	public void CHangeAudio()
	{
		AudioListener.pause = UIToggle.current.value;
		
	}
	public void WatermarkOnOff()
	{
		
		check = UIToggle.current.value;
		
		if (check == false)
		{
			Watermark = "false";
		
		}
		else 
		{
			Watermark = "true";
		}
		
		// Stored as the string "true" or "false"; HitTar shows the watermark when the key is
		// missing or "true".
		PlayerPrefs.SetString("watermark", Watermark);
		
	}
	
}
