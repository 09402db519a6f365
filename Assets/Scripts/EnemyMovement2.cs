/*
 * Chases the Player-tagged object only while its distance lies between minRange and maxRange
 * inclusive; outside that band the enemy stands still.
 */
using UnityEngine;

public class EnemyMovement2 : MonoBehaviour {

	Transform target;					//Reference to player
	public int maxRange;
	public int minRange;
	Transform myTransform;				//Reference to our enemy


	
	void Awake() {
		
		myTransform = transform;
		
	}
	
	// Use this for initialization
	void Start () {
		
		target = GameObject.FindWithTag("Player").transform;
		
	}
	

	void Update () {
		
		float distance = Vector3.Distance(myTransform.position, target.position);
		
		if (distance <= maxRange && distance >= minRange)
		{
		Debug.Log("enemies close");
			
			transform.LookAt(target);
			// Moves one unit per second along the local forward axis, which LookAt has just
			// pointed at the target.
			transform.Translate(Vector3.forward * Time.deltaTime);
		}
		
	}
}
