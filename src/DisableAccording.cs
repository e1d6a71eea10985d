/*
 * Every frame, keeps its GameObject active only while Kamcord reports itself enabled.
 */
using UnityEngine;

public class DisableAccording : MonoBehaviour {
	
	void Start ()
	{
	}
	
	void Update ()
	{
		if(Kamcord.IsEnabled())
		{
			gameObject.SetActive(true);
		}
		
		if(Kamcord.IsEnabled() == false)
		{
			gameObject.SetActive(false);
		}
	}
}
