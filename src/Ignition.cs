/*
 * A blank button centred at the bottom calls IgniteLama, which plays the attached AudioSource and
 * sets Ignite or Retract. Update then scales holder's y up to 1 or down to 0 and clamps it there.
 */
using UnityEngine;

public class Ignition : MonoBehaviour
{
	private bool Ignite;
	private bool Retract;
	
	public GUISkin Vuota;
	
	public GameObject holder;
	
	private void Start()
	{
	

		
	
	}
	
	private void Update()
	{
	
		if ( Ignite == true) 
		{
			holder.transform.localScale = new Vector3 (1, holder.transform.localScale.y + 0.1f, 1);
			}
		if(holder.transform.localScale.y >= 1)
		{
			Ignite = false;
			holder.transform.localScale = new Vector3 (1, 1, 1);
			
		}
			if ( Retract == true) 
		{
			holder.transform.localScale = new Vector3 (1, holder.transform.localScale.y - 0.1f, 1);
			
			
			}
		 if(holder.transform.localScale.y <= 0) 
		{
			Retract = false;
			holder.transform.localScale = new Vector3 (1, 0, 1);
			
			}
		
	
		
		 // The same step runs a second time within one frame, so the blade moves 0.2 per frame and
		 // grows from 0 to 1 in about five frames.
		 if ( Ignite == true) 
		{
			holder.transform.localScale = new Vector3 (1, holder.transform.localScale.y + 0.1f, 1);
			}
		if(holder.transform.localScale.y >= 1)
		{
			Ignite = false;
			holder.transform.localScale = new Vector3 (1, 1, 1);
			
		}
			if ( Retract == true) 
		{
			holder.transform.localScale = new Vector3 (1, holder.transform.localScale.y - 0.1f, 1);
			
			
			}
		 if(holder.transform.localScale.y <= 0) 
		{
			Retract = false;
			holder.transform.localScale = new Vector3 (1, 0, 1);
			
			}
		}
	
	private void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width/2 - 0.1f * Screen.width,Screen.height-0.2f*Screen.height,0.2f * Screen.width,Screen.width * 0.2f), string.Empty))
		{
			
			
			
			IgniteLama();
			
			
			
			
			
			
			
			
			}
			
			
				
			
	
		}
	
	
	
	
	/// <summary>
	/// Plays the attached AudioSource on every tap. A tap while the blade grows or stands at full
	/// length retracts it; otherwise it grows from where it is.
	/// </summary>
	public void IgniteLama()
	{
		// Reading the scale catches a blade already at full length, whose Ignite flag the clamp in
		// Update has already cleared.
		if (Ignite == true || holder.transform.localScale.y >= 1)
		{
		
		
			audio.Play();
			
			
			Retract = true;
			Ignite = false;
			
			
		}
		else
		{
		
			audio.Play();
			
			Ignite = true;
			Retract = false;
			
			
			
			
			
		}
		
	}
}
