using UnityEngine;


/// <summary>
/// Keeps this object active only while Kamcord reports recording.
/// </summary>
public class WatermarkSet : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (!Kamcord.IsRecording()){
			gameObject.SetActive(false);
		}
		if (Kamcord.IsRecording()){
			gameObject.SetActive(true);
		}

	}

}
