/*
 * Drives a main menu built with Unity's immediate-mode GUI, scaled from a cached screen size.
 * Start seeds PlayerPrefs defaults and loads button textures. Update flips the quit dialog on
 * Escape and sets the listener volume from the MusicOn key. OnGUI shows one screen at a time,
 * chosen by isQuit, isSetting and isHelp. Settings buttons write PlayerPrefs that Update reads
 * back on the next frame.
 */
using UnityEngine;
using System.Collections;

 [System.Serializable]
 public class PlayButton1 : MonoBehaviour
 {
 	public Texture BG;
 	public Texture blackBars;
 	public Texture menubackground;
 	public Texture blackBars1;
 	public Texture Bars;
 	Texture missionBtn;
 	/// <summary>
 	/// OnGUI indexes customStyles 0, 1, 2, 5, 7 and 8, so the skin needs at least nine custom
 	/// styles.
 	/// </summary>
 	public GUISkin mySkin;
	
 	Texture musicOnText;
 	Texture musicOffText;
	
 	Texture texShare;
 	Texture texApp;
 	Texture texSoundOn;
 	Texture texSoundOff;
 	Texture texQuit;
 	Texture texTryMe;
 	Texture texDialogue;
 	Texture texCancel;
 	Texture texHelp;
	
 	private float SW;
 	private float SH;
 	bool isQuit;
 	bool istexTryMe;
 	/// <summary>
 	/// In this class these are only ever cleared: by the settings Cancel button and by any key on
 	/// the help screen.
 	/// </summary>
 	public bool isSetting;
 	public bool isHelp;
 	public AudioClip buttonClick;
	
 	public Texture LockTex;
	
 	/// <summary>
 	/// Screen size is read once here, in Awake, as Unity refuses it to constructors and field
 	/// initializers. Every layout rect below scales from these cached values, so a later resolution
 	/// or orientation change is not reflected.
 	/// </summary>
 	void Awake ()
 	{
 		 SW =Screen.width;
 		 SH =Screen.height;
 		 istexTryMe = true;
 		 rectTryMe = new Rect (0, SH-SH*0.256f, SH*0.256f, SH*0.256f);
 	}
	
 	// Use this for initialization
 	void Start ()
 	{
 		// Reset to 0 on every menu start; the back button sets it to 1 just before loading scene
 		// 0.
 		PlayerPrefs.SetInt ("HideAd",0);
		
 		// Locks default to 1 only when the key is missing, so a stored unlock of 0 survives
 		// restarts.
 		if(!PlayerPrefs.HasKey ("LevelLock2"))
 		{
 			PlayerPrefs.SetInt ("LevelLock2",1);
 		}
		
 		if(!PlayerPrefs.HasKey ("LevelLock3"))
 		{
 			PlayerPrefs.SetInt ("LevelLock3",1);
 		}
		
		
 		// A missing key reads as an empty string, so anything but "False" is stored as "True" and
 		// music defaults on.
 		if(PlayerPrefs.GetString("MusicOn") == "False")
 		{
 			PlayerPrefs.SetString("MusicOn","False");       
 			PlayerPrefs.Save();
 		}
 		else
 		{
 			PlayerPrefs.SetString("MusicOn","True");    
 			PlayerPrefs.Save();
 		}
		
 		if(PlayerPrefs.GetString("SoundOn") == "False")
 		{
 			PlayerPrefs.SetString("SoundOn","False");       
 			PlayerPrefs.Save();
 		}
 		else
 		{
 			PlayerPrefs.SetString("SoundOn","True");    
 			PlayerPrefs.Save();
 		}
 		LoadMyResources ();
 	}
	
 	// Update is called once per frame
 	void Update () 
 	{
 		// This is a toggle, so a second Escape closes the quit dialog again.
 		if (Input.GetKeyDown (KeyCode.Escape))
 		{
 			isQuit = !isQuit;
 		}
		
 		// Re-read every frame, so a settings change takes effect within a frame; SoundOn plays no
 		// part here.
 		if(PlayerPrefs.GetString("MusicOn") == "True")
 		{
 			AudioListener.volume = 1;
 		}
		
 		if(PlayerPrefs.GetString("MusicOn") == "False")
 		{
 			AudioListener.volume = 0;
 		}
 	}  
	 void OnGUI()
	 {
 		GUI.skin = mySkin;
 		if(isHelp)
 		{
	 		// Update runs first, so Escape here both closes help and has already opened the quit
	 		// dialog.
	 		if(Input.anyKeyDown||  Input.GetKeyDown (KeyCode.Escape))
 			{	
 				isHelp = false;
 			}
 		}
		
 		// The quit dialog outranks every other screen; settings outrank help.
 		if(!isQuit)
 		{
 			if(!isSetting && !isHelp)
 			{
 				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), menubackground);
 				// At 1920 by 1080 this panel is drawn at 960, 324 with a size of 576 by 378.
 				GUI.DrawTexture (new Rect (SW * 0.5f, SH * 0.3f, SW * 0.3f, SH * 0.35f), BG);
 				if (GUI.Button (new Rect (SW * 0.02f, SH*0.2f, SW*0.3f, SH*0.6f), "", mySkin.customStyles [0])) 
 				{
 					StartCoroutine ("Load");
 					Application.LoadLevel (2);
 				}
			
 				// The button is always drawn, but a click counts only while LevelLock2 reads 0.
 				if(GUI.Button (new Rect (SW * 0.36f, SH*0.2f, SW*0.3f, SH*0.6f), "", mySkin.customStyles [1]) && PlayerPrefs.GetInt("LevelLock2")==0)
					{
						Application.LoadLevel (3);
 						StartCoroutine ("Load");
 					}
 					if(PlayerPrefs.GetInt("LevelLock2")==1)
 						GUI.DrawTexture(new Rect(SW*0.42f, SH * 0.35f, SW*0.18f, SH*0.35f), LockTex);
 					if(GUI.Button (new Rect (SW * 0.7f, SH*0.2f, SW*0.3f, SH*0.6f), "", mySkin.customStyles [2]) && PlayerPrefs.GetInt("LevelLock3") ==0)
					{
						Application.LoadLevel (4);
						StartCoroutine ("Load");
					}
					if(PlayerPrefs.GetInt("LevelLock3") !=0)
 						GUI.DrawTexture(new Rect(SW*0.76f, SH * 0.35f, SW*0.18f, SH*0.35f), LockTex);
					
 				if(GUI.Button (new Rect (SW * 0.001f, SH*0.85f, SW*0.13f, SH*0.1f), "",mySkin.customStyles[5]))
 				{
 					PlayerPrefs.SetInt ("HideAd",1);
 					Application.LoadLevel (0);
 				}
 			}
 			else if(isSetting)
 			{
 				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), menubackground);
 				GUI.DrawTexture (new Rect (SW * 0.5f, SH * 0.3f, SW * 0.3f, SH * 0.35f), BG);
	 			GUI.DrawTexture (new Rect (SW * 0.12f, SH*0.18f, SW*0.45f, SH*0.65f), Bars);
 				GUI.DrawTexture (new Rect (SW * 0, SH*0, Screen.width, SH*0.1f), blackBars);
 				GUI.DrawTexture (new Rect (SW * 0, SH*0.9f, Screen.width, SH*0.1f), blackBars1);
 				// Width and height both scale from SH, keeping the button square on any aspect
 				// ratio.
 				if(GUI.Button(new Rect(SW*0.9f, SH*0.15f, SH*0.09f,SH*0.09f),texCancel,mySkin.customStyles[5]))
 				{
 					isSetting = false;
 				}
 				if(PlayerPrefs.GetString("MusicOn") == "True")
 				{
 					// Each toggle saves the opposite value; the next OnGUI pass swaps the texture
 					// and the next Update applies the volume.
 					if(GUI.Button(new Rect(SW*0.1f, SH*0.7f, SW*0.3f,SH*0.2f),musicOnText,mySkin.customStyles[5]))
 					{
 						PlayerPrefs.SetString("MusicOn","False");				
	 					PlayerPrefs.Save();
 					}
 				}
 				else
 				{
 					if(GUI.Button(new Rect(SW*0.1f, SH*0.7f, SW*0.3f,SH*0.2f),musicOffText,mySkin.customStyles[5]))
 					{
 						// Uses this GameObject's AudioSource; the scale of 2 doubles the clip's
 						// volume.
 						audio.PlayOneShot(buttonClick,2);
 						PlayerPrefs.SetString("MusicOn","True");					
 						PlayerPrefs.Save();
 					}
 				}
				
 				// In this file SoundOn only decides which of these two buttons is drawn.
 				if(PlayerPrefs.GetString("SoundOn") == "True")
 				{
 					if(GUI.Button(new Rect(SW*0.4f, SH*0.7f, SW*0.3f,SH*0.2f),texSoundOn,mySkin.customStyles[5]))
 					{
	 					PlayerPrefs.SetString("SoundOn","False");					
 						PlayerPrefs.Save();
 					}
 				}
 				else
 				{
 					if(GUI.Button(new Rect(SW*0.4f, SH*0.7f, SW*0.3f,SH*0.2f),texSoundOff,mySkin.customStyles[5]))
 					{
 						audio.PlayOneShot(buttonClick,2);
						
 						PlayerPrefs.SetString("SoundOn","True");					
 						PlayerPrefs.Save();
 					}
 				}
 			}
 			else if(isHelp)
 			{
 				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),texHelp,ScaleMode.StretchToFill);
 			}
 		}
 		else
 		{
 			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texQuit);
 			if(GUI.Button(new Rect(SW*0.275f,SH*0.43f+ SH*0.28f, SH*0.2f, SH*0.12f),"",mySkin.customStyles[7]))
 			{
 				Application.Quit();
 			}
 			if(GUI.Button(new Rect(SW*0.65f,SH*0.43f+ SH*0.28f, SH*0.2f, SH*0.12f),"",mySkin.customStyles[8]))
 			{
 				isQuit = false;
 			}
 		}
 	}
	 /// <summary>
	 /// Resources.Load returns null for a name it cannot find, leaving that field null.
	 /// </summary>
	 void LoadMyResources()
	 {
 		missionBtn 		= (Texture)Resources.Load("killcamp",typeof(Texture));				
 		musicOnText 	= (Texture)Resources.Load("Music_On_Btn",typeof(Texture)); 				
 		musicOffText 	= (Texture)Resources.Load("Music_Off_Btn",typeof(Texture)); 				
 		texShare 		= (Texture)Resources.Load("Share_Btn",typeof(Texture)); 					
 		texApp 			= (Texture)Resources.Load("more_apps_btn",typeof(Texture)); 				
 		texSoundOn 		= (Texture)Resources.Load("Sound_On_Btn",typeof(Texture)); 				
 		texSoundOff 	= (Texture)Resources.Load("Sound_Off_Btn",typeof(Texture)); 				
 		texQuit 		= (Texture)Resources.Load("texQuit",typeof(Texture)); 						
 		texTryMe 		= (Texture)Resources.Load("texTryMe",typeof(Texture)); 						
 		texDialogue 	= (Texture)Resources.Load("Dialogue",typeof(Texture)); 						
 		texCancel 		= (Texture)Resources.Load("cancel",typeof(Texture));						
 		texHelp 		= (Texture)Resources.Load("texHelp",typeof(Texture)); 						
 	}
	
 	Rect rectTryMe;
	
 	/// <summary>
 	/// Runs synchronously up to its yield, so the indicator starts inside StartCoroutine; the zero
 	/// wait only defers the coroutine's end to a later frame.
 	/// </summary>
 	IEnumerator Load()
 	{
 		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.DontShow);
 		Handheld.StartActivityIndicator ();
 		yield return new WaitForSeconds (0);
 	}
 }
