/*
 * Runs the blade scene's on-screen controls. The on/off button sets flags that Update turns into
 * growing or shrinking holder's y scale, and it also flips the static isOn; the menu button and
 * Escape both load Menu. A snapshot tap chains coroutines: NextFrame sets removeUi so OnGUI hides
 * the buttons, then TakeScreenshot captures the screen, moves the file into a DCIM folder and asks
 * Android to scan it.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("NGUI/Examples/Window Auto-Yaw")]
public class HitTar : MonoBehaviour {
	
	private bool Ignite;
	private bool Retract;
	
	public GameObject holder;
	/// <summary>
	/// Set from a snapshot tap until the move finishes. While it is true, OnGUI hides every button
	/// and may draw the watermark.
	/// </summary>
	private bool removeUi;
	public HitAni other;
	

	/// <summary>
	/// Active only from the moment the blade reaches full length until it is back at zero.
	/// </summary>
	public GameObject AloViola;
	
	public AudioClip TurnOn;
	public float TurnOnVol;
	private AudioSource TurnOnAudio;
	
	public AudioClip TurnOff;
	public float TurnOffVol;
	private AudioSource TurnOffAudio;
	
	
	public Texture2D snap;
	
	public Texture2D onOff;
	
	public Texture2D hit;
	
	public GUISkin Vuota;
	
	public static bool Hit = false;
	
	public AudioClip Crash;
	public float CrashVol;
	private AudioSource CrashAudio;
	
	public AudioClip Photo;
	public float PhotoVol;
	private AudioSource PhotoAudio;
	
	public Texture2D toMenu;
	/// <summary>
	/// Static, so it outlives scene loads; DisableProx reads it to switch its sound on or off.
	/// </summary>
	public static bool isOn;
	
	private int PhotoTaken;
	private int NewOne;
	
	private bool showthis;
	
	private string myfilename ;
	/// <summary>
	/// Runs up to its first yield inside StartCoroutine, so removeUi is set at once. The myfilename
	/// value, assigned just after the call, is read only a frame later.
	/// </summary>
	private IEnumerator NextFrame()
	{
		removeUi  = true;
		yield return new WaitForEndOfFrame();
		
		StartCoroutine(TakeScreenshot());
		
	}
	
	private bool DontMove;
	
	private string myFolderLocation;
	
	private IEnumerator TakeScreenshot()
	{
		// Waits so that the captured frame is one drawn with the buttons hidden.
		yield return new WaitForEndOfFrame();
		
		
		
		var myDefaultLocation = Application.persistentDataPath + "/" + myfilename ;
		
		
		
		
		// Each match overwrites the last, so when several exist /storage/DCIM wins, then sdcard0,
		// then emulated/0.
		if(System.IO.Directory.Exists("/storage/emulated/0/DCIM")){
			myFolderLocation = "/storage/emulated/0/DCIM/SaberLite/";
		}
		if(System.IO.Directory.Exists("/storage/sdcard0/DCIM")){
			myFolderLocation = "/storage/sdcard0/DCIM/SaberLite/";
		}
		
		if(System.IO.Directory.Exists("/storage/DCIM")){
			myFolderLocation = "/storage/DCIM/SaberLite/";
		}   
		
		if(System.IO.Directory.Exists("/storage/emulated/0/DCIM") == false && System.IO.Directory.Exists("/storage/sdcard0/DCIM") == false  && System.IO.Directory.Exists("/storage/DCIM") == false)
		{
			DontMove = true;
		}
		
		var myScreenShotLocation = myFolderLocation + myfilename ;
		
		
		
		if(DontMove == false && !System.IO.Directory.Exists(myFolderLocation))
		{
			System.IO.Directory.CreateDirectory(myFolderLocation);
		}
		
		
		// Clears a leftover file with that name so the move picks up only this shot.
		if(System.IO.File.Exists(myDefaultLocation))
		{
			System.IO.File.Delete(myDefaultLocation);
		}
		
		Application.CaptureScreenshot(myfilename);
		
		// The file is not written immediately; the move assumes three seconds is enough. When it
		// is not there yet, or the folder already holds that name, the shot stays where it is.
		yield return new WaitForSeconds(3f);
		
		// Only IOException is caught; a failed move skips the broadcast and logs the message.
		if(DontMove == false)
		{
			try
			{
				System.IO.File.Move(myDefaultLocation, myScreenShotLocation);
				
				var classPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			    var objActivity = classPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			    var classUri = new AndroidJavaClass("android.net.Uri");
			    var objIntent= new AndroidJavaObject("android.content.Intent", 
				                                     "android.intent.action.MEDIA_SCANNER_SCAN_FILE", 
				                                      classUri.CallStatic<AndroidJavaObject>("parse", "file://" + myScreenShotLocation));
				// Trigger media scan with the intent
			    objActivity.Call("sendBroadcast", objIntent);
			}
			catch(System.IO.IOException e)
			{
				Debug.Log(e.Message);
			}
			
		}
		
		
	   // Reached only after the wait, so the hidden snap button cannot start an overlapping
	   // capture.
	   removeUi = false;
		
	}
	
	/// <summary>
	/// OnGUI starts one of these for every GUI event while the notice shows. The earliest to finish
	/// hides it, about two seconds after the tap.
	/// </summary>
	private IEnumerator ShowMessage()
    {
		yield return new WaitForSeconds(2f);
			showthis = false;
		
    }

	
	
	/// <summary>
	/// Creates one AudioSource per clip, so sounds can overlap and each keeps its own volume.
	/// </summary>
	private void Awake()
	{
		
		TurnOnAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		TurnOnAudio.loop = false;
		TurnOnAudio.clip = TurnOn;
		TurnOnAudio.volume = TurnOnVol;
		
		TurnOffAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		TurnOffAudio.loop = false;
		TurnOffAudio.clip = TurnOff;
		TurnOffAudio.volume = TurnOffVol;
		
		
		
		
		CrashAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		CrashAudio.loop = false;
		CrashAudio.clip = Crash;
		CrashAudio.volume = CrashVol;
		
		
		PhotoAudio = gameObject.AddComponent("AudioSource") as AudioSource;
		PhotoAudio.loop = false;
		PhotoAudio.clip = Photo;
		PhotoAudio.volume = PhotoVol;
		
	}
	
	
	private void Start()
	{
		
		// Resets the static flag so each loaded scene starts with the blade off.
		isOn = false;

	}
	
	private void OnGUI()
	{
		GUI.skin = Vuota;
		if(removeUi == false)
		{
		
		if(GUI.Button(new Rect(0.75f*Screen.width,0.1f*Screen.height, Screen.width*0.2f, Screen.width*0.2f), toMenu))
		{
			
			Application.LoadLevel("Menu");
			
		}
			
			// Widths and heights both use Screen.width, so the buttons are square; on a 1080 by
			// 1920 screen this one is 216 pixels at (432, 1536).
			if (GUI.Button(new Rect(Screen.width/2 - 0.1f * Screen.width,Screen.height-0.2f*Screen.height,0.2f * Screen.width,Screen.width * 0.2f), onOff))
			{
				IgniteLama();	
				if (isOn == true)
				{
					TurnOffAudio.Play();
					isOn = false;
				}
				else
				{
					TurnOnAudio.Play();
					isOn = true;
					
				}
					
				}

			// Only raises the Lite notice, and is shown only with the blade on in scene 1.
			if (isOn == true && Application.loadedLevel == 1)
			{
					if (GUI.Button(new Rect(0.1f * Screen.width ,Screen.height - 0.2f * Screen.height,0.2f * Screen.width,Screen.width * 0.2f), hit))
					{
						showthis = true;
						
					}
				}

			
			if(!Kamcord.IsEnabled() || Application.loadedLevel == 2 ){
                        if (GUI.Button(new Rect(0.7f*Screen.width ,Screen.height - 0.2f * Screen.height,0.2f * Screen.width,Screen.width * 0.2f), snap))
                       	{
                            PhotoAudio.Play();
                              
							if(PlayerPrefs.HasKey("PicNo") == true)
                            {
                            	PhotoTaken = PlayerPrefs.GetInt("PicNo"); 
                             }
                           	else
                           	{
                            	PhotoTaken = 0;
                            }
                                      
                            
                            // A stored PicNo of 4 gives myScreenshotLite5.png, and no key gives 1.
                            // The count is saved before the capture, so it advances even if the
                            // move fails.
                            NewOne = PhotoTaken + 1;
                            	StartCoroutine(NextFrame());
                            
                            PlayerPrefs.SetInt("PicNo", NewOne); 
                            
                            myfilename = "myScreenshotLite" + NewOne + ".png";
                            
                    	}
            }

			
			
		}
		else
		{
			
			// The watermark is on by default; AudioMute.WatermarkOnOff stores "true" or "false".
			if(PlayerPrefs.HasKey("watermark") == false || PlayerPrefs.GetString("watermark") == "true")
			{
				GUI.skin.label.fontSize = Screen.height/35;
				GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.9f, Screen.width*0.5f, Screen.height*0.1f), "Made with Saberize");
			}
		}
		
		
		// Drawn outside the removeUi check, so a notice that is still up can appear in the
		// capture.
		if(showthis == true)
		{
			
			
						GUI.Label(new Rect(0.1f * Screen.width, 0.5f * Screen.height,Screen.width*0.8f, Screen.height), "Disabled in Lite version");
						StartCoroutine(ShowMessage());	
						Debug.Log(showthis);
		
		}
	}
	
	
	private void Update()
	{
		
		if (Input.GetKeyDown (KeyCode.Escape))
    	    {
          		Application.LoadLevel ("Menu");
        	}
		
		
		
		
		 // Steps are counted per frame: from 0 the blade reaches the 0.7 clamp in about seven
		 // frames, whatever the frame rate.
		 if ( Ignite == true) 
		{
			holder.transform.localScale = new Vector3 (1, holder.transform.localScale.y + 0.1f, 1);
			}
		if(holder.transform.localScale.y >= 0.7f)
		{
				
			
			Ignite = false; AloViola.SetActive(true);
				
			holder.transform.localScale = new Vector3 (1, 0.7f, 1);
			
		}
			if ( Retract == true) 
		{
			holder.transform.localScale = new Vector3 (1, holder.transform.localScale.y - 0.1f, 1);

			
			}
		 if(holder.transform.localScale.y <= 0) 
		{
			
			
			Retract = false;
			AloViola.SetActive(false);
			holder.transform.localScale = new Vector3 (1, 0, 1);
			
			}
		
	}
	
	/// <summary>
	/// At rest, sets both flags, and Update resolves them by length. From 0, the first frame's
	/// retract cancels the growth, then the blade grows to 0.7. From 0.7, growth clamps and the
	/// blade shrinks to 0. On the way, the blade turns back from where it is.
	/// </summary>
	public void IgniteLama()
	{
		if (Ignite == false)
		{
		
			Ignite = true;
			
			
			
			if(Ignite == true)
			{
				Retract = !Retract;
			}
		
		}
		else
		{
			Ignite = false;
			Retract = true;
		}
		
		
	}
	
}
