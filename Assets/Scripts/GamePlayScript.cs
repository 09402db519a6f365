/*
 * Builds an inactive template object holding a Timer, spawns an active copy set to 12 through
 * gametime, and then calls Start on the template's own Timer.
 */
using UnityEngine;

public class GamePlayScript : MonoBehaviour {

	GameObject timer;
	Timer t;
	// Use this for initialization
	void Start () {
		timer = new GameObject("timerForgame");
		t = timer.AddComponent<Timer>();
		
		timer.SetActive(false);
		
		gametime(12);
		t.Start ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	Timer gametime(int t)
	{
		GameObject go = (GameObject)Instantiate(timer, Vector3.zero, Quaternion.identity);
		go.SetActive(true);
		
		Timer tObj = go.GetComponent<Timer>();
		tObj.SetTimeDuration(t);
		
		return tObj;
	}
}
