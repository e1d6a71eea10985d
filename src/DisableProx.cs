/*
 * Every frame, enables its AudioSource only while the blade button has set HitTar.isOn.
 */
using UnityEngine;

public class DisableProx : MonoBehaviour
{
	public AudioSource SoundEffect;
			
	
	void Start ()
	{
		

		
		SoundEffect = GetComponent<AudioSource>();
	}
	
	void Update ()
	{
		
		if(HitTar.isOn == true)
		{
			SoundEffect.enabled = true;
		}
		else
		{
		SoundEffect.enabled = false;
		}
		
		
	}
}
