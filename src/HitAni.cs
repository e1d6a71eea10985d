/*
 * HitAnim spawns raylight at (0, 5, 0) with the prefab's own rotation.
 */
using UnityEngine;

public class HitAni : MonoBehaviour {
	
	public GameObject raylight;
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	public void HitAnim()
	{
		
		Instantiate(raylight, new Vector3(0,5,0), raylight.transform.rotation);
	}
	
	
}
