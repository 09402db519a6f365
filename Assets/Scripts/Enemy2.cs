using UnityEngine;
using System.Collections;

/// <summary>
/// Enemy that walks at the player until within farDist, then stands, faces the player and plays the
/// firing animation and sound.
/// </summary>
public class Enemy2 : MonoBehaviour {
	public float Speed = 3.0f;
	public Transform Myself;
	public float farDist;
	
	public string animationPlay;
	public AudioClip[] footstepSound;
	public Vector3 targetPosition;
	public int timethink;
  	public  Transform Target;
  public float distanceLimit;
 	
  RaycastHit hit;
 	bool isHit;
 	PlayerHealthScript PHS;

public Transform fireSpark;
public bool fireSparkCheck;

public AudioClip enemyshootingSound;
public AudioClip playerHitSound;
	int timeSpark;

	public bool isPlayerStationary;
	// Use this for initialization
	void Start () {
		isHit= false;
		Target = GameObject.FindGameObjectWithTag ("Player").transform;
		PHS = FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript;
		Myself.animation.CrossFade (animationPlay, 0.3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	Vector3 lookTarget = new Vector3 (Target.position.x, transform.position.y, Target.position.z);

		Myself.animation.CrossFade (animationPlay, 0.3f);
		// timethink counts frames, not seconds: at zero a new point in -200..199 on x and z is
		// picked and the count reset to 100..499 frames.
		if (timethink <= 0) {
			targetPosition = new Vector3 (Random.Range (-200, 200), 0.0f, Random.Range (-200, 200));
			timethink = Random.Range (100, 500);
		} else {
						timethink--;
		}

		// Snaps onto ground tagged "scene" within 10 units below; the lift is 0.1 * deltaTime,
		// about 0.0017 at 60 fps.
		if(Physics.Raycast(transform.position, -Vector3.up, out hit, 10.0f))
			if (hit.collider.tag=="scene")
						transform.position = hit.point + Vector3.up * 0.1f * Time.deltaTime;
		if (CalculateDistance (transform.position, Target.position) > farDist) {
			transform.animation.Play(animationPlay);
			if(fireSpark)
			fireSpark.gameObject.SetActive (false); // to remove spark when he walks in far distance
			if(!isPlayerStationary)
			transform.position = Vector3.MoveTowards (transform.position, Target.position, 0.9f  * Time.deltaTime); // for  walk
						transform.LookAt (lookTarget); // he look at target
						audio.Stop();

				} else {
			transform.animation.Play("Fire_standing"); // for some other different animation

			if(!audio.isPlaying && animation.isPlaying)
			{	
				audio.clip = enemyshootingSound;
				audio.Play();
				Debug.Log ("Out Side"); 
				if(fireSpark)
				fireSpark.gameObject.SetActive (true);// this is for activating the spark when he stops in far distance range
			}
			transform.LookAt (lookTarget); // he look at target but not walk further
				
				}

		// isHit keeps one Decrease running, so damage lands at most once per 3 seconds.
		if ((CalculateDistance(transform.position, Target.position) < farDist )&& !isHit) {	// And to kill the player
			Debug.Log("Enter in the Area");
			StartCoroutine("Decrease");
			isHit = true;
		}

		}

	 public float CalculateDistance(Vector3 enemy,Vector3 target){// calculate distance between enemy and target
    	 return Vector3.Distance(enemy, target);
     }



	/// <summary>
	/// Damage still applies after 3 seconds even if the player has left range by then.
	/// </summary>
	private IEnumerator Decrease(){

		yield return new WaitForSeconds (3);
				PHS.HealthReduce ();
		isHit = false;
		}
	
}
