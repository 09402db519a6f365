/*
 * Level menu that enables the box colliders and hides the lock overlays for the first unlocked
 * levels counted in PlayerPrefs, so only those levels can be hit by the tap raycast.
 */
using UnityEngine;

public class Levels : MonoBehaviour {

	public GameObject[] levels;
	public GameObject[] locked;

	int unlockedLevels;
	public GameObject loading;

	public AudioClip buttonsound;
	 RaycastHit hit;

	public GameObject buttonBack;
	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt ("levels", 0) == 0)
		{PlayerPrefs.SetInt ("levels", 1);}
		
		unlockedLevels = PlayerPrefs.GetInt ("levels");
		for (int i = 0; i < unlockedLevels; i++) {
			levels[i].GetComponent<BoxCollider>().enabled = true;
			locked[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (Input.GetMouseButtonDown (0)) 
		
		if(Physics.Raycast(ray, out hit))
		{

			audio.PlayOneShot(buttonsound);

			if(hit.collider.gameObject == buttonBack)
			{

			Application.LoadLevel(Application.loadedLevel-1);

			}else{

			loading.SetActive (true);
			// Any other hit loads the scene named after the clicked collider's object, so level
			// objects must be named after their scenes.
			Application.LoadLevel (hit.collider.name);
			
			Debug.Log (hit.collider.name);
			}

			}
	}
}
