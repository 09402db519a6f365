/*
 * Drives the level-select screen. The count of unlocked levels comes from the levels key in
 * PlayerPrefs, defaulting to 1, and lock icons are shown for every picture from that index on.
 * Tapping an unlocked picture loads its scene; tapping a locked one opens a dialog that blocks
 * picture and back taps until its first child is tapped.
 */
using UnityEngine;

public class LevelSelectionSceneScript : MonoBehaviour {

	public AudioClip sound_touch;
	RaycastHit hit;
	public GameObject[] LevelPictures;
	public GameObject levelLockedDialogue;
	public GameObject[] Locks;
	public GameObject Backbutton;
	public GameObject loading;
	bool IsShowLevelLockDialogue;

	int unlockedLevels;
	int selectedLevel;
	int totalLevels = 20;
	// Use this for initialization
	void Start () {
		// A stored 0, or a missing key, becomes 1, so the first level is always playable.
		if (PlayerPrefs.GetInt ("levels", 0) == 0)
		{PlayerPrefs.SetInt ("levels", 1);}

		unlockedLevels = PlayerPrefs.GetInt ("levels");
		LevelLockDisplay (unlockedLevels);
	}
	
	// Update is called once per frame
	void Update () {

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (Input.GetMouseButtonDown (0)) 
			if(Physics.Raycast(ray, out hit))
				{
					for(int i =0;i<LevelPictures.Length;i++)
					{
						if(hit.collider.gameObject == LevelPictures[i].gameObject && !IsShowLevelLockDialogue)
						{
							CheckLevelLocked(i);
						}
					}
				
				if(hit.collider.gameObject == levelLockedDialogue.transform.GetChild(0).gameObject)
					{
						Debug.Log("dissappear");
						audio.PlayOneShot(sound_touch);
						IsShowLevelLockDialogue = false;
					levelLockedDialogue.transform.GetChild(0).gameObject.SetActive(false);
						levelLockedDialogue.SetActive(false);
					}
			

						if (hit.collider.gameObject == Backbutton) {
				if(!IsShowLevelLockDialogue){
						audio.PlayOneShot(sound_touch);
						AdMob.showInterstitial();
						Application.LoadLevel (Application.loadedLevel - 1);
				}
		}
				}

	}
	 public void sound_click () {
		audio.PlayOneShot(sound_touch);
	
	}
	public void CheckLevelLocked(int picture)
	{
		
		audio.PlayOneShot(sound_touch);
		// Picture n is level n + 1, whose scene is n + 3 (level 1 is scene 3).
		if (picture < unlockedLevels) {
						PlayerPrefs.Save ();
						loading.SetActive (true);
						Application.LoadLevel (picture + 3);
				} else {
			levelLockedDialogue.SetActive(true);
			
			IsShowLevelLockDialogue = true;
			levelLockedDialogue.transform.GetChild(0).gameObject.SetActive(true);
				}
	}
	
	public void LevelLockDisplay(int firstLocked)
	{
		// With firstLocked 3, Locks[3] onward turn on; earlier locks keep their state from the
		// scene.
		for (int i = firstLocked; i < Locks.Length; i++) {
			Locks[i].SetActive(true);
		}
	}
}
