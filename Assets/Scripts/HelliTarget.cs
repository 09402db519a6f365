/*
 * Moves this object toward target at speed units per second. On its first collision it shows the
 * hidden enemies, hands off to HelliFollow by setting IsFollow on hellicopter, and starts fading
 * hellisound.
 */
using UnityEngine;

public class HelliTarget : MonoBehaviour {
	public Transform target;
	public Transform enmeies;
	public float speed;
	public AudioSource hellisound;

	public bool checkCol;
	public bool fadeOutMusicCheck;
	public Transform hellicopter;
	float audio1Volume = 1.0f;
	// Use this for initialization
	void Start () {

		if(enmeies)
		enmeies.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		float step = speed * Time.deltaTime;
		gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,target.position, step);

		if (fadeOutMusicCheck) {
				FadeOut ();
		}

	
	
	}

	void OnCollisionEnter(Collision col)
	{
		Debug.Log("hit");
		// checkCol makes the handoff run once, even if further collisions follow.
		if (!checkCol) {
				
				checkCol = true;
			fadeOutMusicCheck = true;
				if (enmeies)
						enmeies.gameObject.SetActive (true);
				if (hellicopter) {
						hellicopter.gameObject.GetComponent<HelliFollow> ().IsFollow = true;

				}
		}

	
		
		
		}

	void FadeOut()
	{
		if (audio1Volume > 0.1f) {
			// At 0.2 per second, the volume falls from 1 to 0.1 in about 4.5 seconds.
			audio1Volume -= 0.2f *Time.deltaTime;
		hellisound.volume = audio1Volume;
		}else{
			fadeOutMusicCheck = false;

			}
	}
}
