using UnityEngine;


/// <summary>
/// Draws this object only while Kamcord reports recording; the object stays active, so this
/// Update keeps running and shows it again when recording starts.
/// </summary>
public class WatermarkSet : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (!Kamcord.IsRecording()){
			renderer.enabled = false;
		}
		if (Kamcord.IsRecording()){
			renderer.enabled = true;
		}

	}

}
