/*
 * Removes its own GameObject 2.5 seconds after Start, using a coroutine that waits and then
 * destroys.
 */
using UnityEngine;
using System.Collections;

public class DestroyAfter : MonoBehaviour {
	
	private IEnumerator Destroggi()
	{
			yield return new WaitForSeconds(2.5f);
			Destroy(gameObject);
		
		
	}
	
	private void Start()
	{
		StartCoroutine(Destroggi());
		
	}
	
	private void Update()
	{
	
	}
	
}
