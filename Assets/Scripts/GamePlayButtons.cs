/*
 * Handles in-game taps by raycasting from this object's camera. The pause button toggles a pause
 * dialog with resume, restart and main-menu buttons, which resume, reload the scene or load scene
 * 0. Pausing sets time scale and listener volume to zero and raises the static isGamePaused flag
 * for other scripts; each path out of pause restores both to 1.
 */
using UnityEngine;

public class GamePlayButtons : MonoBehaviour {
	RaycastHit hit;
	public GameObject pauseButton;
	public AudioClip buttonClick;
	Camera Cam;
	public GameObject dia_pause;
	public GameObject dia_missionfailed;
	public GameObject dia_missioncomp;
	public GameObject button_res;
	public GameObject button_rest;
	public GameObject button_main;
	public static bool isGamePaused;

	void Start () {
		Cam = gameObject.camera;
		isGamePaused = false;
	}
	
	void Update () {
		
		Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
		// Taps are ignored once PlayerHealthScript reports the game complete or over.
		if (!PlayerHealthScript.isGamecomplete && !PlayerHealthScript.isGameOver)
			if (Input.GetMouseButtonDown (0)) 
				if(Physics.Raycast(ray, out hit))
				{
					audio.PlayOneShot(buttonClick);
					if(hit.collider.gameObject == pauseButton)

					{  AdMob.showInterstitial ();

						if(dia_pause.activeInHierarchy)
						{
						dia_pause.SetActive (false);
						button_main.SetActive(false);
						button_res.SetActive(false);
						button_rest.SetActive(false);
						Time.timeScale = 1;
							isGamePaused = false;
							AudioListener.volume = 1f;
							print ("paused not started");
						}



						else if(!dia_pause.activeSelf)
						{
						dia_pause.SetActive (true);
						button_main.SetActive(true);
						button_res.SetActive(true);
						button_rest.SetActive(true);
						// Update still runs at time scale 0, so clicks keep arriving and the pause
						// or resume buttons can undo this.
						Time.timeScale = 0;
							isGamePaused = true;
							AudioListener.volume = 0f;
							print ("paused started");
						}
				}
				
				
				if(hit.collider.gameObject == button_res)
				{
					Time.timeScale =1;
					AudioListener.volume =1f;
					isGamePaused = false;
					AdMob.showInterstitial ();
					dia_pause.SetActive (false);
					button_main.SetActive(false);
					button_res.SetActive(false);
					button_rest.SetActive(false);
				}
				
				if(hit.collider.gameObject == button_rest)
				{				Time.timeScale =1;
					AdMob.showInterstitial ();
					AudioListener.volume =1f;
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if(hit.collider.gameObject == button_main)	
				{					
					Time.timeScale =1;
					AdMob.showInterstitial ();
					AudioListener.volume =1f;
					Application.LoadLevel(0);
				}
			}
	}
}
