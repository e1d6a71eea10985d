/*
 * Sets this object's renderer material at start from the saved "color" preference, which the
 * menu's color buttons write.
 */
using UnityEngine;

public class Materiale : MonoBehaviour
{
		public Material blue;
		public Material purple;
		public Material green;
		public Material red;
		public Material yellow;

		// Use this for initialization
		void Start ()
		{
				// A missing key also picks blue, making it the default; a saved value matching
				// none of the five names leaves the current material unchanged.
				if (PlayerPrefs.GetString ("color") == "blue" || !PlayerPrefs.HasKey ("color")) {
						gameObject.renderer.material = blue;
				}
				if (PlayerPrefs.GetString ("color") == "red") {
						gameObject.renderer.material = red;
				}
				if (PlayerPrefs.GetString ("color") == "purple") {
						gameObject.renderer.material = purple  ;
				}
				if (PlayerPrefs.GetString ("color") == "green") {
						gameObject.renderer.material = green;
				}
				if (PlayerPrefs.GetString ("color") == "yellow") {
						gameObject.renderer.material = yellow;
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
