/*
 * Tracks player lives as a row of icons and runs the mission-failed screen. Each HealthReduce call
 * hides one icon. When the last icon goes, it freezes time, destroys the enemies and shows three
 * buttons. Update then raycasts mouse clicks against those buttons to pick the scene to load.
 */
using UnityEngine;

public class PlayerHealthScript : MonoBehaviour {




public Transform[] playerhealth;
	/// <summary>
	/// Index of the next icon to hide. Starting at 8, nine calls hide icons 8 down to 0, so
	/// playerhealth needs at least nine entries.
	/// </summary>
	int nextLifeIcon=8;
	 float  playerHealthCounter;
	
	private GameObject[] Enemies;
	public static bool isGameOver, isGamecomplete;
	bool isFailedGame, isDestroy;
	public GameObject dia_missionFailed, spnr, button_level, button_rest, button_main;
	public Camera Cam;
	RaycastHit hit ;
	public AudioClip buttonClick;

	// Use this for initialization
	void Start () {
	
		isGamecomplete=false;
		isGameOver=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Refreshed every frame, so HealthReduce destroys whichever enemies existed at the last
		// Update.
		Enemies=GameObject.FindGameObjectsWithTag("Enemy");
		 if (isFailedGame) {
			
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
			if (Input.GetMouseButtonDown(0))
			{
				
				if (Physics.Raycast(ray, out hit))

				{  	audio.PlayOneShot(buttonClick);
					if (hit.collider.gameObject==button_level)
					{
			    // Update still runs while timeScale is 0, so clicks work here. The scale is global
			    // and persists across loads, so it must be set back to 1 first or the loaded scene
			    // would start frozen.
			    Time.timeScale=1;
						AdMob.showInterstitial();
			Application.LoadLevel(2);
			

					}
					if (hit.collider.gameObject==button_rest)
					{
						Time.timeScale=1;
						AdMob.showInterstitial();
						Application.LoadLevel(Application.loadedLevel);
					}
					if (hit.collider.gameObject==button_main)
					{
						Time.timeScale=1;
						AdMob.showInterstitial();
						Application.LoadLevel(0);
					}
				}
			}
		}
	}
	public void HealthReduce()
	{
		// At zero the last icon is still hidden below; isFailedGame then stops nextLifeIcon going
		// negative on later calls.
		if (nextLifeIcon==0){
			dia_missionFailed.SetActive(true);
			button_level.SetActive(true);
		   button_rest.SetActive(true);
		  button_main.SetActive(true);
			isGameOver=true;
			gameObject.GetComponent<FPSInputController>().enabled =false;
			spnr.SetActive(false);
			if (!isDestroy)
			{
				foreach(GameObject enemy in Enemies)
				{
				
					Destroy(enemy);
				}
				
			}
			isFailedGame=true;
			// Halts time-scaled motion, including the three-second waits in enemy Decrease
			// coroutines.
			Time.timeScale=0;
			
		}

			playerhealth[nextLifeIcon].gameObject.SetActive(false);
			
			
		if (!isFailedGame)
		{
			nextLifeIcon--;
		}
	
			
	}
}
