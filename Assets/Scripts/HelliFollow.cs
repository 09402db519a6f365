/*
 * On its first collision, re-enables the FPSInputController on target, freezes its own rigidbody
 * and sets a fade flag. Three seconds later it disables the HelliRotor on target2. IsFollow wraps
 * the public isFollow field.
 */
using UnityEngine;
using System.Collections;

public class HelliFollow : MonoBehaviour {
	public Transform target;
	public Transform target2;

	public Transform enemy;
	public Transform mySelf;
	public float speed;
	public bool isFollow;
	float distance ;
	public bool checkCol;
	public bool fadeOutMusicCheck;
	bool colCheck;
	float audio1Volume = 1.0f;

	public bool IsFollow {
		get { return isFollow; }
		set { isFollow = value; }
	}

	// Use this for initialization
	void Start () {
	mySelf = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (fadeOutMusicCheck) {
				FadeOut ();
		}
		
		
		
	}

	void OnCollisionEnter(Collision col)
	{
		if(!colCheck){
			colCheck = true;
			target.gameObject.GetComponent<FPSInputController>().enabled = true;
			fadeOutMusicCheck = true;
			StartCoroutine("HelliFanOff", 3f);
			gameObject.rigidbody.isKinematic = true;
			
		
			}
		
		}

	IEnumerator HelliFanOff(float t)
	{
		
		yield return new WaitForSeconds (t);
		target2.gameObject.GetComponent<HelliRotor> ().enabled = false;
		
	}

	void FadeOut()
	{
		if (audio1Volume > 0.1f) {
				// Lowers audio1Volume by 0.2 per second until it reaches 0.1 or less, about 4.5
				// seconds from 1, then clears the flag so Update stops calling.
				audio1Volume -= 0.2f *Time.deltaTime;
			}else{
				fadeOutMusicCheck = false;
				
			}
	}
	}
