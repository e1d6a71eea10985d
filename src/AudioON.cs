/*
 * Silences the attached AudioSource at start by zeroing its volume.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Window Auto-Yaw")]
public class AudioON : MonoBehaviour
{
	
	private void Start ()
	{
		audio.volume = 0;
		
	
	}
	
	private void Update()
	{
	
	}
	
}
