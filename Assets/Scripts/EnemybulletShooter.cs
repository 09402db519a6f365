/*
 * Fires a copy of bullet from spawner when Return is pressed, no more often than every half
 * second.
 */
using UnityEngine;

public class EnemybulletShooter : MonoBehaviour {

	public Transform spawner;
	public Transform bullet;
	private float timetofire;
	// Use this for initialization
	void Start () {
		timetofire =Time .time;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("return") && timetofire + .5f <Time .time ) {
			GameObject clone;
			 clone = (GameObject)Instantiate(bullet.gameObject,spawner.transform.position ,spawner.transform.rotation);
			
			// The direction comes from this object's forward axis, not the spawner's, at 100 units
			// per second.
			clone.rigidbody .velocity =transform.forward * 100;
			timetofire =Time .time;
		}
	
	}
}
