/*
 * Drives an enemy that walks toward the player until it is within farDist, then turns to face
 * them, plays a firing animation and loops a shooting sound. Once in range it starts Decrease,
 * which after three seconds takes one life through PlayerHealthScript.HealthReduce. The isHit flag
 * allows only one pending Decrease, so a nearby enemy costs about one life every three seconds.
 */
using UnityEngine;
using System.Collections;

public class StillEnemy : MonoBehaviour {
	public Transform Myself;
	public float farDist;
	public float Speed=3f;
	public string animationPlay;
	public AudioClip []footstepSound;
	 public Vector3 targetPosition;
	 public int timethink;
		public Transform Target;
		public float  distanceLimit;
	RaycastHit  hit;
	bool isHit ;
	PlayerHealthScript PHS;
	public Transform fireSpark;
    public bool fireSparkCheck;
	public AudioClip enemyshootingSound;
	public AudioClip playerHitSound;
	int timeSpark = 0;

	public bool isPlayerStationary; 



	// Use this for initialization
	void Start () {
		isHit=false;
		Target=GameObject.FindGameObjectWithTag("Player").transform;
		PHS=FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript;

		Myself.animation.CrossFade(animationPlay,0.3f);
	}
	
	// Update is called once per frame
	void Update () {
		// Uses the enemy's own height, so LookAt only turns it around the vertical axis instead of
		// tilting it toward the player.
		Vector3 co_ordinates=new Vector3(Target.position.x, transform.position.y,Target.position.z);
		
		Myself.animation.CrossFade(animationPlay,0.3f);
	
		if(timethink <= 0){
			targetPosition = new Vector3(Random.Range(-200,200),0,Random.Range(-200,200));
			timethink = Random.Range(100, 500);
		}else{
			timethink--;
		}
		
		
		if (Physics.Raycast (transform.position, -Vector3.up, out hit, 10)) {
			if(hit.collider.tag ==  "scene"){
				// Snaps the enemy onto ground tagged "scene" within 10 units below. The lift
				// scales with deltaTime, so at 60 fps it is only about 0.0017 units.
				transform.position = hit.point + Vector3.up * 0.1f * Time.deltaTime;
			}
		}
		if (CalculateDistance(transform.position,Target.position)> farDist){
			transform.animation.Play(animationPlay);
				if (fireSpark) {
					fireSpark.gameObject.SetActive(false);
				}
			// Moves at a fixed 0.9 units per second.
			transform.position=Vector3.MoveTowards(transform.position,Target.position,0.9f*Time.deltaTime);
				transform.LookAt(co_ordinates);
				audio.Stop();
		}else{

			transform.animation.Play ("Fire_standing");
				// The clip restarts only after the previous play finishes, so shots repeat back to
				// back without overlapping.
				if ( !audio.isPlaying && animation.isPlaying)
				{
						audio.clip= enemyshootingSound;
						audio.Play();
					Debug.Log("Out Side");
					if (fireSpark) {
						fireSpark.gameObject.SetActive(true);
					}
				}
				
			transform.LookAt(co_ordinates);
		}
		
		     // The comparison is strict: at exactly farDist the enemy plays its firing animation
		     // but starts no damage.
		     if (CalculateDistance(transform.position,Target.position)< farDist && !isHit)
			{	
				Debug.Log("Enter in the Area");
				StartCoroutine("Decrease");
				isHit=true;
				
			}
	}
	
	public float CalculateDistance(Vector3 enemy, Vector3 target)
	{
		return Vector3.Distance(enemy,target);
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so with timeScale 0 after game over the wait never
	/// completes. Clearing isHit afterwards lets the next frame start another round if the player
	/// is still in range.
	/// </summary>
	IEnumerator Decrease()
	{	 yield return  new WaitForSeconds(3);
	 
				PHS.HealthReduce();
						isHit=false;
	}

}
