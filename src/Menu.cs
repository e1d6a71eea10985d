/*
 * Drives the main menu by switching its assigned scene objects on and off to show one panel at a
 * time: main menu, color picker, tutorial, settings or loading. Each button handler makes
 * SetActive calls, and the color handlers return through BackToMenu. The chosen color is saved in
 * PlayerPrefs under "color", which Materiale reads in its Start. The "primavolta" key marks that
 * the tutorial has run.
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour
{

		public GameObject CameraColori;
		public GameObject Color;
		public GameObject StartB;
		public GameObject Title;
		public GameObject BackButton;
		public GameObject TutOne;
		public GameObject TutTwo;
		public GameObject TutThree;
		public GameObject TutorialB;
		public GameObject Printer;
		public GameObject Settings;
		public GameObject SettingToggle;
		public GameObject AudioToggle;
		public GameObject Loading;
		public GameObject PhotoMode;

		/// <summary>
		/// Yielding on the async operation keeps this coroutine alive until the LaserSword scene
		/// finishes loading and replaces the menu.
		/// </summary>
		IEnumerator LoadingLevel ()
		{
				AsyncOperation async = Application.LoadLevelAsync ("LaserSword");
				yield return async;
		}

		void Start ()
		{
				// Ads are cached at startup so one is ready when shown below.
				AdBuddizBinding.SetLogLevel (AdBuddizBinding.ABLogLevel.Info);
				AdBuddizBinding.SetAndroidPublisherKey ("YOUR_ADBUDDIZ_PUBLISHER_KEY");
				AdBuddizBinding.CacheAds ();
				// On first launch the key is absent, so the tutorial opens instead of an ad.
				// Tutorial then sets the key, so later launches show an ad.
				if (!PlayerPrefs.HasKey ("primavolta")) {
						Tutorial ();
				} else {
						AdBuddizBinding.ShowAd ();
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
				// Escape, which is also the Android back button, quits from any panel.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.Quit ();
				}
		}

		/// <summary>
		/// Shows the color camera and back button and hides the other menu buttons.
		/// </summary>
		public void AttivaColori ()
		{
		
				CameraColori.SetActive (true);
				StartB.SetActive (false);
		
				Settings.SetActive (false);
				Printer.SetActive (false);
				Color.SetActive (false);
				TutorialB.SetActive (false);
				BackButton.SetActive (true);
				PhotoMode.SetActive (false);
		}

		public void Green ()
		{
				// Saves the choice and then returns to the main menu. BackToMenu repeats the
				// SetActive calls made just before it.
				PlayerPrefs.SetString ("color", "green");
				Color.SetActive (true);
				CameraColori.SetActive (false);
				StartB.SetActive (true);
				PhotoMode.SetActive (true);
				BackToMenu ();

		}

		public void Red ()
		{
				PlayerPrefs.SetString ("color", "red");
				Color.SetActive (true);
				CameraColori.SetActive (false);
				StartB.SetActive (true);
				PhotoMode.SetActive (true);
				BackToMenu ();
		}

		public void Blue ()
		{
				PlayerPrefs.SetString ("color", "blue");
				Color.SetActive (true);
				CameraColori.SetActive (false);
				StartB.SetActive (true);
				PhotoMode.SetActive (true);
				BackToMenu ();
	
		}

		public void Purple ()
		{
				PlayerPrefs.SetString ("color", "purple");
				Color.SetActive (true);
				CameraColori.SetActive (false);
				StartB.SetActive (true);
				PhotoMode.SetActive (true);
				BackToMenu ();
		}

		public void Yellow ()
		{
				PlayerPrefs.SetString ("color", "yellow");
				Color.SetActive (true);
				CameraColori.SetActive (false);
				StartB.SetActive (true);
				PhotoMode.SetActive (true);
				BackToMenu ();
		}

		/// <summary>
		/// Hides every menu object and shows the loading object before the load begins.
		/// </summary>
		public void LoadScene ()
		{
		
		
				StartB.SetActive (false);
				Color.SetActive (false);
				Title.SetActive (false);
				TutorialB.SetActive (false);
				PhotoMode.SetActive (false);
				BackButton.SetActive (false);
				CameraColori.SetActive (false);
				Settings.SetActive (false);
				Printer.SetActive (false);
				TutorialB.SetActive (false);
				Loading.SetActive (true);
				StartCoroutine (LoadingLevel ());
		}

		public void Tutorial ()
		{
				// Start checks only whether this key exists, not its value.
				if (!PlayerPrefs.HasKey ("primavolta")) {
						PlayerPrefs.SetInt ("primavolta", 1);
				}
				StartB.SetActive (false);
				Color.SetActive (false);
				Title.SetActive (false);
				TutorialB.SetActive (false);
				TutOne.SetActive (true);
				TutTwo.SetActive (true);
				TutThree.SetActive (true);
				BackButton.SetActive (true);
				CameraColori.SetActive (false);
				Settings.SetActive (false);
				Printer.SetActive (false);
				TutorialB.SetActive (false);
				PhotoMode.SetActive (false);
		}

		/// <summary>
		/// Leaves Loading untouched and hides the tutorial pages, settings toggles and color
		/// camera.
		/// </summary>
		public void BackToMenu ()
		{
				StartB.SetActive (true);
				Color.SetActive (true);
				Title.SetActive (true);
				PhotoMode.SetActive (true);
				TutorialB.SetActive (true);
				TutOne.SetActive (false);
				TutTwo.SetActive (false);
				TutThree.SetActive (false);
				Settings.SetActive (true);
				BackButton.SetActive (false);
				AudioToggle.SetActive (false);
				SettingToggle.SetActive (false);
				Printer.SetActive (true);
				CameraColori.SetActive (false);

		}

		public void Impostazioni ()
		{
				StartB.SetActive (false);
				AudioToggle.SetActive (true);
				SettingToggle.SetActive (true);
				Color.SetActive (false);
				Printer.SetActive (false);
				TutorialB.SetActive (false);
				BackButton.SetActive (true);
				Settings.SetActive (false);
				PhotoMode.SetActive (false);
		}

		public void StartPhoto ()
		{
				// Loads build index 2 synchronously, unlike LoadScene, which loads by name in the
				// background.
				Application.LoadLevel (2);
		}

		public void GoToDrive ()
		{
				Application.OpenURL ("https://downloads.example/file/printable-target/view");
		}
	
		public void OpenVideos ()
		{
				Kamcord.ShowWatchView ();
		}
}
