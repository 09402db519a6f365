/*
 * Main menu that resets time scale, calls the ad network setup and raycasts taps onto the play,
 * more and exit buttons. Play shows an interstitial and loads the next scene after a short delay,
 * more opens a store page, and exit quits.
 */
using UnityEngine;
using System.Collections;

public class MainMenuButtonScript : MonoBehaviour {
	
	RaycastHit hit;
	
	public AudioClip buttonClick;
	
	
	public GameObject playButton;
	public GameObject moreButton;
	public GameObject exitButton;
	
	// Use this for initialization
	void Start () {
		// WaitForSeconds in PlayDelay uses scaled time, so it needs a non-zero time scale to
		// finish.
		Time.timeScale =1f;

		AdNetworkID_Android.LoadAdNetworks ();

	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{

				AdMob.showInterstitial ();
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown (0)) 
			if(Physics.Raycast(ray, out hit))
		{
			
			audio.PlayOneShot(buttonClick);
			
			if(hit.collider.gameObject == playButton)

			{

				AdMob.showInterstitial ();
				StartCoroutine("PlayDelay");

			}
		
			
			if(hit.collider.gameObject == moreButton)
			{
				
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
				
			}
			
			
			if(hit.collider.gameObject == exitButton)
			{
				Application.Quit();
			}
			
			
		}
		
		
		
	}
	
	IEnumerator PlayDelay(){
		yield return new WaitForSeconds (.5f);
		
				Application.LoadLevel(Application.loadedLevel+1);
		
	}
	
}
