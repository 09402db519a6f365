/*
 * Turns the object toward the Player-tagged object by distance band. Inside range it slerps its
 * rotation toward the target and advances along its own forward axis; at or under stop it only
 * turns.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour {

	Transform target;
	/// <summary>
	/// Never set here, so stop stays 0 and the chase branch covers every distance above zero up to
	/// range.
	/// </summary>
	float stop;
	Transform myTransform;
	float moveSpeed = 3;
	float rotationSpeed = 3;
	float range = 10;
	float range2 = 10;
	
	void Awake() {
		
		myTransform = transform;
		
	}
	
	// Use this for initialization
	void Start () {
		
		target = GameObject.FindWithTag("Player").transform;
		
	}
	

	void Update () {
		
		float distance = Vector3.Distance(myTransform.position, target.position);
		
		// With range and range2 both 10, this turn-only band holds only at a distance of exactly
		// 10.
		if (distance <= range2 && distance >= range)
		{
			
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
			
		}
		
		else if (distance <= range && distance > stop)
		{
			
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			
		}
		else if (distance <= stop)
		{
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		}
		
	}

}
